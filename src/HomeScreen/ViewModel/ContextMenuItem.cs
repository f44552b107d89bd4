/*
 * Describes one context-menu command as an ID, a display label and an action to run on the chosen
 * folder items. Equality and the hash code use only the ID, so two instances with the same ID
 * count as one command.
 */
using System;
using System.Collections.Generic;

namespace HomeScreen.ViewModel
{
    public class ContextMenuItem
    {
        private readonly string mID;
        private readonly string mLabel;
        private readonly Action<IEnumerable<IFolderItemViewModel>> mAction;

        public ContextMenuItem(string id, string label, Action<IEnumerable<IFolderItemViewModel>> action)
        {
            mID = id;
            mLabel = label;
            mAction = action;
        }

        public string ID
        {
            get { return mID; }
        }

        public string Label
        {
            get { return mLabel; }
        }

        public Action<IEnumerable<IFolderItemViewModel>> Action
        {
            get { return mAction; }
        }

        /// <summary>
        /// Label and action play no part in equality, and null or any other type compares unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as ContextMenuItem;
            if (other == null)
                return false;

            return mID == other.mID;
        }

        public override int GetHashCode()
        {
            return mID.GetHashCode();
        }
    }
}
