using System;
using System.Drawing;
using System.IO;

namespace Manager.Database.Autotests
{
    /// <summary>
    /// A step of an autotest: a named list of commands.
    /// </summary>
    public interface IATStep
    {
        string Name { get; set; }
        ATCommands Commands { get; }
        IAutotestItem IAutotestItem { get; }
        StepSettings StepSettings { get; }
    }

    public abstract class Step : IATStep
    {
        protected Step(IAutotestItem autotest)
        {
            IAutotestItem = autotest;
            Commands = new ATCommands { IStep = this };
            StepSettings = new StepSettings();
        }

        public string Name { get; set; }

        public ATCommands Commands { get; }

        public IAutotestItem IAutotestItem { get; }

        public StepSettings StepSettings { get; }
    }

    /// <summary>
    /// The first step: the autotest's name, description and cover image.
    /// </summary>
    public class HeaderStep : Step
    {
        public HeaderStep(IAutotestItem autotest) : base(autotest)
        {
        }

        public string Description { get; set; }

        public ImageName Image { get; set; }
    }

    /// <summary>
    /// A step with its commands (a test and what follows it).
    /// </summary>
    public class GeneralStep : Step
    {
        /// <param name="isNew">A new step, not one read from a file.</param>
        public GeneralStep(IAutotestItem autotest, bool isNew) : base(autotest)
        {
            IsNew = isNew;
        }

        public bool IsNew { get; }
    }

    /// <summary>
    /// The last step, closing the autotest.
    /// </summary>
    public class FooterStep : Step
    {
        public FooterStep(IAutotestItem autotest) : base(autotest)
        {
        }
    }

    /// <summary>
    /// An image of a template: its entry name in the .atmpx (or the path of a file to import) and the image.
    /// </summary>
    [Serializable]
    public class ImageName
    {
        public ImageName()
        {
        }

        /// <summary>
        /// The image of a file on disk.
        /// </summary>
        public ImageName(string fileName)
        {
            ImageFileName = fileName;
            using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                Image = new Bitmap(System.Drawing.Image.FromStream(stream));
            }
        }

        public string ImageFileName { get; set; }

        public Image Image { get; set; }
    }
}
