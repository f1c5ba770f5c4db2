/*
 * Handles one scanned message. The text is stored on the shared listener state. If its upper-cased
 * form equals a looked-up value, the state is marked handled. Any other non-empty text is parsed
 * as JSON, added to the owner form's grid, and then followed by a byte write into the
 * memory-mapped view. All exceptions are swallowed.
 */
using GARRERIA.Base.Forms;
using Newtonsoft.Json.Linq;
using System;
using System.IO.MemoryMappedFiles;


namespace GARRERIA.HRMUI.HR
{
    public partial class FrmHr_Employee_Scan_Identity_No_V2_EditList : FrmDataEditList
    {
        /// <summary>
        /// Shared with the owning form; ProcessScan writes Json and may set Handled.
        /// </summary>
        private sealed class ListenerState
        {
            public FrmHr_Employee_Scan_Identity_No_V2_EditList Owner;
            public string Json;
            public bool Handled;
        }

        private sealed class MessageContext
        {
            public MemoryMappedViewAccessor Accessor;
            public string Text;
            public ListenerState State;

            internal void ProcessScan()
            {
                State.Json = Text;

                try
                {
                    // Only the scanned side is upper-cased, so the looked-up value must already be
                    // upper-case to match.
                    if (global::Lookups.StringComparer.AreEqual(State.Json.ToUpper(), global::Lookups.StringTable.Get(2420725)))
                    {
                        State.Handled = global::Lookups.IntConstants.Get(749604) != 0;
                        return;
                    }

                    if (!string.IsNullOrEmpty(State.Json))
                    {
                        // A malformed payload throws here and is caught below, so no grid row is
                        // added and nothing is written to the view.
                        JObject jsonScanIDCard = JObject.Parse(State.Json);

                        bool hasNewRow = State.Owner.AddNewRowToGrid2ID(State.Json);

                        Accessor.WriteArray(
                            global::Lookups.IntConstants.Get(749608),
                            global::Lookups.ByteArrayFactory.CreateArray(global::Lookups.IntConstants.Get(749612)),
                            global::Lookups.IntConstants.Get(749616),
                            (int)global::Lookups.ByteLengthHelper.GetByteLength(global::Lookups.ByteArrayFactory.CreateArray(global::Lookups.IntConstants.Get(749620))));
                    }
                }
                catch { }
            }
        }
    }
}
