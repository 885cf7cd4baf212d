/*
 * Turns a StepState into display text: InstrumentNoAnswer gets the localized no-answer message and
 * reason, with literal \n turned into line breaks; other states use their enum name.
 */
using ResourceDealer.Properties;
using System;


namespace Manager.Main.Communication
{
    public static class StepStateHelper
    {
        public static string Translate(this StepState message)
        {
            string msg = "";
            if (message == StepState.InstrumentNoAnswer)
            {
                msg = (Messages.ErrorInstrumentNoAnswer + Environment.NewLine + Messages.CommunicationErrorReason)
                    .Replace("\\n", Environment.NewLine);
            }
            else
            {
                msg = message.ToString();
            }
            return msg;
        }
    }
}
