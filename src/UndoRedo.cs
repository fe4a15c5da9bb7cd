using System;
using System.Collections.Generic;

using VSDComponents;
using VSDSupport;

namespace FX_Generator
{
    /// <summary>
    /// One record of the Undo Redo Stack: a shell and a particle mix before and after an action.
    /// </summary>
    public class UndoRedoRecord
    {
        // User's name for undo/redo
        public string nameShellUndo;
        public string nameShellRedo;
        // Shell object before the action
        public Shell shellBefore;
        // Shell object after the action
        public Shell shellAfter;
        // User's name for undo/redo
        public string nameParticleMixUndo;
        public string nameParticleMixRedo;
        // Before modifications occur
        public CustomParticle particleMixBefore;
        // After modifications occur
        public CustomParticle particleMixAfter;

        /// <summary>
        /// Every field starts null, and Undo and Redo return any field the caller never set as
        /// null.
        /// </summary>
        public UndoRedoRecord()
        {
            // Initialize the shell
            nameShellUndo = null;
            nameShellRedo = null;
            shellBefore = null;
            shellAfter = null;
            // Initialize the mix
            nameParticleMixUndo = null;
            nameParticleMixRedo = null;
            particleMixBefore = null;
            particleMixAfter = null;
        }
    }

    /// <summary>
    /// The two lists are inserted into, trimmed and read together, so they always have the same
    /// length. index stays between 0 and Count: records below it can be undone, and records at or
    /// above it can be redone.
    /// </summary>
    public class UndoRedoStack
    {
        // undo/redo stack for the effect library
        private List<UndoRedoRecord> effectLibrary;
        // undo/redo stack for the template library
        private List<UndoRedoRecord> templateLibrary;
        // index of the undo/redo stack
        public int index;

        /// <summary>
        /// Constructor
        /// </summary>
        public UndoRedoStack()
        {
            effectLibrary = new List<UndoRedoRecord>();
            templateLibrary = new List<UndoRedoRecord>();
            index = 0;

        }

        /// <summary>
        /// Undo a record
        /// </summary>
        /// <returns>the last state of the library</returns>
        public object[] Undo()
        {
            // At 0 there is nothing to undo, and the caller gets null instead of an exception.
            if(index != 0)
            {
                // Decrement first, because index points one past the last applied record.
                index--;
                UndoRedoRecord effect = effectLibrary[index];
                UndoRedoRecord template = templateLibrary[index];

                // Callers read this array by position: effect shell name and shell, template shell
                // name and shell, then the particle mixes in the same pattern.
                return new object[]
                {
                    effect.nameShellUndo,
                    effect.shellBefore,
                    template.nameShellUndo,
                    template.shellBefore,
                    effect.nameParticleMixUndo,
                    effect.particleMixBefore,
                    template.nameParticleMixUndo,
                    template.particleMixBefore
                };
            }
            return null;
        }

        /// <summary>
        /// Redo a record
        /// </summary>
        /// <returns>the last state of the library</returns>
        public object[] Redo()
        {
            // At Count there is nothing to redo.
            if(index != effectLibrary.Count)
            {
                UndoRedoRecord effect = effectLibrary[index];
                UndoRedoRecord template = templateLibrary[index];

                // Increment after reading, so the next Undo returns this same record.
                index++;
                return new object[]
                {
                    effect.nameShellRedo,
                    effect.shellAfter,
                    template.nameShellRedo,
                    template.shellAfter,
                    effect.nameParticleMixRedo,
                    effect.particleMixAfter,
                    template.nameParticleMixRedo,
                    template.particleMixAfter
                };
            }
            return null;
        }

        /// <summary>
        /// Insert a record to the stack
        /// </summary>
        /// <param name="recordEffectLibrary">record to insert in the effect library stack</param>
        /// <param name="recordTemplateLibrary">record to insert in the template library stack</param>
        public void InsertRecord(UndoRedoRecord recordEffectLibrary, UndoRedoRecord recordTemplateLibrary)
        {
            // A new record discards the redo history. For example, with Count 5 and index 2, the
            // insert makes 6, RemoveRange(3, 3) leaves 3, and index becomes 3.
            effectLibrary.Insert(index, recordEffectLibrary);
            templateLibrary.Insert(index, recordTemplateLibrary);
            effectLibrary.RemoveRange(index + 1, effectLibrary.Count - (index + 1));
            templateLibrary.RemoveRange(index + 1, templateLibrary.Count - (index + 1));
            index++;
        }
    }
}
