/*
 * Serializable event data that records which collection change happened, along with new and old
 * ids; both id lists start empty for the caller to fill.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace ZenlaNia.Garvetro.WordAddIn.Interop
{
    [Serializable]
    public class QuotedGarvetroEntitiesChanged : EventArgs
    {
        public QuotedGarvetroEntitiesChanged(NotifyCollectionChangedAction action)
        {
            Action = action;
            NewIds = new List<string>();
            OldIds = new List<string>();
        }

        public NotifyCollectionChangedAction Action { get; private set; }
        public List<string> NewIds { get; private set; }
        public List<string> OldIds { get; private set; }
    }
}
