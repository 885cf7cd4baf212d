using System;
using System.ComponentModel;

namespace Manager.Database.Autotests
{
    /// <summary>
    /// Where an autotest template is kept: a file on this computer or a cloud file.
    /// </summary>
    public enum DataStorageType
    {
        Local,
        Cloud
    }

    /// <summary>
    /// An autotest of a template: its steps, the header step first and the footer step last.
    /// </summary>
    public interface IAutotestItem
    {
        AutotestTemplate AutotestTemplate { get; }
        Steps Steps { get; }
        string Name { get; set; }
        string Description { get; set; }
        ImageName Image { get; }
    }

    /// <summary>
    /// One autotest: a header step (name, description, image), the general steps and a footer step.
    /// </summary>
    public class Autotest : IAutotestItem
    {
        private bool modified;

        public Autotest(AutotestTemplate autotestTemplate)
        {
            AutotestTemplate = autotestTemplate;
            Steps = new Steps();
        }

        /// <summary>
        /// A new autotest with an empty header and footer step.
        /// </summary>
        public static Autotest CreateNew(AutotestTemplate autotestTemplate, string name)
        {
            var autotest = new Autotest(autotestTemplate);
            autotest.Steps.Add(new HeaderStep(autotest) { Name = name });
            autotest.Steps.Add(new FooterStep(autotest));
            return autotest;
        }

        public AutotestTemplate AutotestTemplate { get; }

        public Steps Steps { get; }

        public bool Readonly { get; set; }

        /// <summary>
        /// Setting it also marks the template modified.
        /// </summary>
        public bool Modified
        {
            get => modified;
            set
            {
                modified = value;
                if (value && AutotestTemplate != null)
                    AutotestTemplate.Modified = true;
            }
        }

        public HeaderStep HeaderStep => Steps.Count > 0 ? Steps[0] as HeaderStep : null;

        public string Name
        {
            get => HeaderStep?.Name;
            set => HeaderStep.Name = value;
        }

        public string Description
        {
            get => HeaderStep?.Description;
            set => HeaderStep.Description = value;
        }

        public ImageName Image => HeaderStep?.Image;
    }

    /// <summary>
    /// The steps of an autotest, bound to the step grid.
    /// </summary>
    public class Steps : BindingList<IATStep>
    {
        public bool TryGetValue(int index, out IATStep value)
        {
            value = index >= 0 && index < Count ? this[index] : null;
            return value != null;
        }
    }

    /// <summary>
    /// Step settings the instrument applies before a step's commands run.
    /// </summary>
    [Serializable]
    public class StepSettings
    {
        /// <summary>
        /// The switch adapter channels of the step (as the instrument writes them, e.g. "1,2").
        /// </summary>
        public string SwitchChannels { get; set; }
    }
}
