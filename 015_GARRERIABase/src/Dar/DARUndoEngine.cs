/*
 * Keeps the designer's undo units on its own two stacks. Undo moves the newest unit from the undo
 * stack to the redo stack, and Redo moves it back. A new edit empties the redo stack.
 */
using System.Collections.Generic;
using System.ComponentModel.Design;
using System;

namespace GARRERIA.Base.Dar
{
    public class DARUndoEngine : UndoEngine
    {
        private readonly Stack<UndoUnit> _redo;
        private readonly Stack<UndoUnit> _undo;
        public int RedoCount { get { return _redo.Count; } }
        public int UndoCount { get { return _undo.Count; } }

        public DARUndoEngine(IServiceProvider provider) : base(provider)
        {
            _undo = new Stack<UndoUnit>();
            _redo = new Stack<UndoUnit>();
        }

        protected override void AddUndoUnit(UndoUnit unit)
        {
            // A new unit clears the redo stack, so redo cannot replay units from before this edit.
            _redo.Clear();
            _undo.Push(unit);
        }

        /// <summary>
        /// UndoUnit.Undo alternates between reversing and reapplying a change, so calling it on a
        /// unit taken from the redo stack reapplies the edit.
        /// </summary>
        public void Redo()
        {
            if (_redo.Count > 0)
            {
                try
                {
                    var un = _redo.Pop();
                    un.Undo();
                    _undo.Push(un);
                }
                catch { }
            }
        }

        public void Undo()
        {
            if (_undo.Count > 0)
            {
                try
                {
                    var un = _undo.Pop();
                    un.Undo();
                    _redo.Push(un);
                }
                catch { }
            }
        }
    }
}
