/*
 * Keeps records and groups of records whose display text lives in the resource manager of a shared
 * GARRERIAMain object rather than in fields. ResourceRecord holds its numeric and string
 * attributes in fields, but its Text, Fallback and Caption read and write through ResourceManager,
 * keyed by the record's resource name plus its Category or Tag. ResourceGroup holds a list of
 * records and exposes its own Text the same way. ToString on both types makes new lookups on each
 * call, so the result follows the current state of the resource manager.
 */
using System.Collections.Generic;

namespace Support
{
    /// <summary>
    /// Pairs stored attributes with text that is looked up by key at run time; only the resource
    /// name cannot be changed after construction.
    /// </summary>
    internal class ResourceRecord
    {
        private short msLevel;
        private int miOrder;
        private short msKind;
        private short msScale;
        private short msRank;
        private int miIndex;
        private int miOffset;
        private int miSize;
        private short msPriority;
        /// <summary>
        /// No null check is made here; Text, Fallback, Caption and ToString dereference it, so a
        /// null owner throws NullReferenceException on first use.
        /// </summary>
        private GARRERIA.Base.Systems.GARRERIAMain mGARRERIAMain;
        /// <summary>
        /// The first part of every lookup key; it has no property, so it is fixed at construction.
        /// </summary>
        private string msResourceName = string.Empty;
        private string msTag = string.Empty;
        private string msCategory = string.Empty;
        private string msLabel = string.Empty;
        private string msDescription = string.Empty;
        private string msSource = string.Empty;
        private string msHint = string.Empty;
        private string msSuffix = string.Empty;

        internal ResourceRecord(
            GARRERIA.Base.Systems.GARRERIAMain GARRERIAMain,
            string ResourceName,
            string Tag,
            string Category,
            string Label,
            short Level,
            int Order,
            short Kind,
            string Description,
            short Scale,
            short Rank,
            int Index,
            int Offset,
            int Size,
            short Priority,
            string Source,
            string Hint,
            string Suffix
            )
        {
            // Arguments are stored as given with no validation, so a null string stays null; a
            // null Category then passes the non-empty test in ToString.
            msResourceName = ResourceName;
            msTag = Tag;
            msCategory = Category;
            msLabel = Label;
            msLevel = Level;
            miOrder = Order;
            msKind = Kind;
            msDescription = Description;
            msScale = Scale;
            msRank = Rank;
            mGARRERIAMain = GARRERIAMain;
            miIndex = Index;
            miOffset = Offset;
            miSize = Size;
            msPriority = Priority;
            msSource = Source;
            msHint = Hint;
            msSuffix = Suffix;
        }
        internal string Tag
        {
            get { return msTag; }
            set { msTag = value; }
        }
        internal string Category
        {
            get { return msCategory; }
            set { msCategory = value; }
        }
        /// <summary>
        /// Keyed by resource name plus the current Category, so changing Category makes later reads
        /// and writes go to a different entry.
        /// </summary>
        internal string Text
        {
            get { return mGARRERIAMain.ResourceManager.GetQualifiedString(msResourceName, Category); }
            set { mGARRERIAMain.ResourceManager.SetQualifiedString(msResourceName, Category, value); }
        }
        internal string Label
        {
            get { return msLabel; }
            set { msLabel = value; }
        }
        /// <summary>
        /// Uses the formatted-string lookup keyed by Tag, not by Category as Text does.
        /// </summary>
        internal string Fallback
        {
            get { return mGARRERIAMain.ResourceManager.GetFormattedString(msResourceName, Tag); }
            set { mGARRERIAMain.ResourceManager.SetFormattedString(msResourceName, Tag, value); }
        }
        /// <summary>
        /// Appends a pooled string to Tag before the lookup, so Caption and Fallback are separate
        /// entries even though they share the same tag.
        /// </summary>
        internal string Caption
        {
            get { return mGARRERIAMain.ResourceManager.GetFormattedString(msResourceName, Tag + StringPool.ReadPooledString(49987)); }
            set { mGARRERIAMain.ResourceManager.SetFormattedString(msResourceName, Tag + StringPool.ReadPooledString(49987), value); }
        }
        internal short Level
        {
            get { return msLevel; }
            set { msLevel = value; }
        }
        internal int Order
        {
            get { return miOrder; }
            set { miOrder = value; }
        }
        internal int Size
        {
            get { return miSize; }
            set { miSize = value; }
        }
        internal int Offset
        {
            get { return miOffset; }
            set { miOffset = value; }
        }
        internal int Index
        {
            get { return miIndex; }
            set { miIndex = value; }
        }
        internal short Kind
        {
            get { return msKind; }
            set { msKind = value; }
        }
        internal string Description
        {
            get { return msDescription; }
            set { msDescription = value; }
        }
        internal string Source
        {
            get { return msSource; }
            set { msSource = value; }
        }
        internal string Hint
        {
            get { return msHint; }
            set { msHint = value; }
        }
        internal string Suffix
        {
            get { return msSuffix; }
            set { msSuffix = value; }
        }
        internal short Scale
        {
            get { return msScale; }
            set { msScale = value; }
        }
        internal short Rank
        {
            get { return msRank; }
            set { msRank = value; }
        }
        internal short Priority
        {
            get { return msPriority; }
            set { msPriority = value; }
        }
        /// <summary>
        /// Gives the long six-part form only when Category and Text are both non-empty; in every
        /// other case it gives the tag, the pooled string 12342 and Fallback.
        /// </summary>
        public override string ToString()
        {
            if (msCategory != string.Empty)
            {
                // Text is read again when the array is filled, so this path calls the resource
                // manager twice for it.
                if (Text != string.Empty)
                {
                    // The array length and each slot position are read from embedded data. If two
                    // positions are the same, one slot stays null and string.Concat treats it as
                    // empty; a position outside the array throws IndexOutOfRangeException.
                    string[] strs = new string[EmbeddedData.ReadInt(30164)];
                    strs[EmbeddedData.ReadInt(30168)] = msTag;
                    strs[EmbeddedData.ReadInt(30172)] = StringPool.ReadPooledString(12342);
                    strs[EmbeddedData.ReadInt(30176)] = Fallback;
                    strs[EmbeddedData.ReadInt(30180)] = StringPool.ReadPooledString(7299);
                    strs[EmbeddedData.ReadInt(30184)] = Text;
                    strs[EmbeddedData.ReadInt(30188)] = StringPool.ReadPooledString(4156);
                    return string.Concat(strs);
                }
            }
            return msTag + StringPool.ReadPooledString(12342) + Fallback;
        }
    }
    /// <summary>
    /// Shares one lookup key among the records it holds; the records keep their own keys.
    /// </summary>
    internal class ResourceGroup
    {
        private GARRERIA.Base.Systems.GARRERIAMain mGARRERIAMain;
        private string msCategory = string.Empty;
        private string msResourceName = string.Empty;
        /// <summary>
        /// Starts empty and is never replaced, so Entries always returns this same list instance.
        /// </summary>
        private List<ResourceRecord> mEntries = new List<ResourceRecord>();
        internal ResourceGroup(GARRERIA.Base.Systems.GARRERIAMain GARRERIAMain, string ResourceName, string Category)
        {
            mGARRERIAMain = GARRERIAMain;
            msCategory = Category;
            msResourceName = ResourceName;
        }
        /// <summary>
        /// Chains to the basic constructor first so the fields are set, then adds the record as
        /// given, including null.
        /// </summary>
        internal ResourceGroup(GARRERIA.Base.Systems.GARRERIAMain GARRERIAMain, string ResourceName, string Category, ResourceRecord oRecord)
            : this(GARRERIAMain, ResourceName, Category)
        {
            mEntries.Add(oRecord);
        }
        internal string Category
        {
            get { return msCategory; }
            set { msCategory = value; }
        }
        internal string Text
        {
            get { return mGARRERIAMain.ResourceManager.GetQualifiedString(msResourceName, Category); }
            set { mGARRERIAMain.ResourceManager.SetQualifiedString(msResourceName, Category, value); }
        }
        /// <summary>
        /// Returns the live list, so callers add and remove entries on it directly.
        /// </summary>
        internal List<ResourceRecord> Entries
        {
            get { return mEntries; }
        }
        /// <summary>
        /// Returns whatever the resource manager gives for the group's key, which may be null or
        /// empty.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }
}
