using System;
using System.Collections.Generic;

namespace Manager.Util.UndoRedo
{
    /// <summary>
    /// An action of the user that can be undone and done again.
    /// </summary>
    public interface IUserAction
    {
        bool Redo();
        bool Undo();
    }

    /// <summary>
    /// An action that keeps the values its redo and undo work with.
    /// </summary>
    public class UserActionWithSavedValues<TRedo, TUndo> : IUserAction
    {
        private readonly TRedo redoValue;
        private readonly TUndo undoValue;
        private readonly Func<TRedo, bool> redo;
        private readonly Func<TUndo, bool> undo;

        public UserActionWithSavedValues(TRedo redoValue, TUndo undoValue, Func<TRedo, bool> redo, Func<TUndo, bool> undo)
        {
            this.redoValue = redoValue;
            this.undoValue = undoValue;
            this.redo = redo;
            this.undo = undo;
        }

        public bool Redo()
        {
            return redo(redoValue);
        }

        public bool Undo()
        {
            return undo(undoValue);
        }
    }

    /// <summary>
    /// Does the user's actions and keeps them (at most the given number) for undo and redo.
    /// </summary>
    public class UserActionManager
    {
        private readonly int capacity;
        private readonly LinkedList<IUserAction> undoList = new LinkedList<IUserAction>();
        private readonly Stack<IUserAction> redoStack = new Stack<IUserAction>();

        public UserActionManager(int capacity)
        {
            this.capacity = capacity;
        }

        public event EventHandler Changed;

        public bool CanUndo => undoList.Count > 0;

        public bool CanRedo => redoStack.Count > 0;

        /// <summary>
        /// Does the action; a done action is kept for undo and clears what could be redone.
        /// </summary>
        public bool Do(IUserAction action)
        {
            if (!action.Redo())
                return false;

            undoList.AddLast(action);
            if (undoList.Count > capacity)
                undoList.RemoveFirst();
            redoStack.Clear();
            Changed?.Invoke(this, EventArgs.Empty);
            return true;
        }

        public bool Undo()
        {
            if (!CanUndo)
                return false;

            IUserAction action = undoList.Last.Value;
            undoList.RemoveLast();
            bool done = action.Undo();
            redoStack.Push(action);
            Changed?.Invoke(this, EventArgs.Empty);
            return done;
        }

        public bool Redo()
        {
            if (!CanRedo)
                return false;

            IUserAction action = redoStack.Pop();
            bool done = action.Redo();
            undoList.AddLast(action);
            Changed?.Invoke(this, EventArgs.Empty);
            return done;
        }
    }
}
