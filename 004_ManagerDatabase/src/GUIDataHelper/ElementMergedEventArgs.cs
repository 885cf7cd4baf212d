/*
 * Event arguments that carry one tree view element, ElementToAdd, to handlers.
 */
using Manager.Database.Interfaces;
using System;

namespace Manager.Database.GUIDataHelper
{
    public class ElementMergedEventArgs : EventArgs
    {
        public ITreeViewData ElementToAdd { get; set; }

    }
}
