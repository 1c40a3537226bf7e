/*
 * Holds the persistent game options in one GameOptionsTable, exposes them through IGameOptions,
 * and stores them as the Options table. Each setter and SetToDefault call SendOnChanged after
 * changing the table, so listeners read the new values. BeginUpdate and EndUpdate forward to the
 * base class. Serialize writes the current layout in a fixed field order, and Deserialize reads
 * that order back. Older layouts are read field by field into a GameOptionsTable6 and copied over.
 * A change to the write order must therefore be matched in the read order, with a new version
 * number.
 */
using Libs.Net;
using Libs.Render;
using Lib.Storage.Persistent;
using ClassicardLib.Client.View;
using ClassicardLib.Client.View.Game;
using Libs.Util.Rumble;

namespace ClassicardLib.Client.Persistence
{
    public class GameOptions : APersistent, IGameOptions
    {
        /// <summary>
        /// The stored layouts. V1 to V6 are the layouts of GameOptionsTable1 to GameOptionsTable6,
        /// each the one before it plus fields at its end; Current is GameOptionsTable's. Version 7
        /// has no layout left, so it loads as defaults. Data first saved at version 7 or older
        /// keeps the old card and background minimums (GameOptionsTable.AllowOldCards).
        /// </summary>
        enum Version
        {
            V1 = 1,
            V2 = 2,
            V3 = 3,
            V4 = 4,
            V5 = 5,
            V6 = 6,
            Current = 8,
        }

        /// <summary>
        /// Created with the current version number. Deserialize resets it to defaults before each
        /// read, so nothing from an earlier load survives.
        /// </summary>
        GameOptionsTable m_table = new GameOptionsTable((int)Version.Current);

        /// <summary>
        /// Passes PersistentTables.Options to the base class as this table's id.
        /// </summary>
        public GameOptions()
            : base((int)PersistentTables.Options)
        {
        }

        #region APersistent Members

        public override void SetToDefault()
        {
            // The table is reset before SendOnChanged, so listeners read the default values.
            m_table.SetToDefaults();
            SendOnChanged();
        }

        /// <summary>
        /// Writes the fields in GameOptionsTable's order, enums as Int32.
        /// </summary>
        public override void Serialize(IWriter writer, out int rVersion)
        {
            // Every save reports Current, so saved data comes back through the version == Current
            // branch of Deserialize.
            rVersion = (int)Version.Current;
            writer.Write(m_table.Music);
            writer.Write(m_table.SoundFX);
            writer.Write(m_table.KeyRepeat);
            writer.Write(m_table.CardNumberBack);
            writer.Write(m_table.CardNumberFront);
            // Enums are written as int so that Deserialize can read them back with ReadInt and
            // cast them.
            writer.Write((int)m_table.Rumble);
            writer.Write((int)m_table.Mats);
            writer.Write((int)m_table.Background);
            writer.Write(m_table.FrameAlpha);
            writer.Write(m_table.IngameZoom);
            writer.Write(m_table.EnablePlayerParticles);
            // Written last and read last. Once Deserialize has recorded the version of older data
            // (for example 3), every later save keeps writing 3.
            writer.Write(m_table.OldestKnownVersion);
        }

        /// <summary>
        /// Reads the current layout, or upgrades an older one: its fields are read over
        /// GameOptionsTable6's defaults (the older tables' defaults agree with them), the fields
        /// that came later get the current defaults, and OldestKnownVersion becomes the version
        /// read. An unknown version gives the defaults.
        /// </summary>
        public override void Deserialize(IReader reader, int version)
        {
            // The table is reset first, so fields that the stored layout lacks keep their
            // defaults, as does every field when the version is unknown.
            m_table.SetToDefaults();
            // Only Current (8) and V1 to V6 are read. A version of 7, 0, a negative number or
            // anything above 8 takes the early return with the defaults set just above.
            if (version != (int)Version.Current && (version < (int)Version.V1 || version > (int)Version.V6))
            {
                SendOnChanged();
                return;
            }

            // Current data also goes through this path, because its first nine fields follow the
            // V6 layout. The three newer fields are read after the copy.
            GameOptionsTable6 old = new GameOptionsTable6();
            old.SetToDefaults();
            old.Music = ReadBool(reader);
            old.SoundFX = ReadBool(reader);
            old.KeyRepeat = ReadBool(reader);
            // Each step adds the fields that its layout version introduced. For example, version 4
            // reads the three flags, both card numbers and Rumble, while Mats, Background and
            // FrameAlpha keep GameOptionsTable6's defaults.
            if (version >= (int)Version.V2)
            {
                old.CardNumberBack = ReadInt(reader);
            }
            if (version >= (int)Version.V3)
            {
                old.CardNumberFront = ReadInt(reader);
            }
            if (version >= (int)Version.V4)
            {
                old.Rumble = (GameOptionRumbleSetting)ReadInt(reader);
            }
            if (version >= (int)Version.V5)
            {
                old.Mats = (GameOptionMatsSetting)ReadInt(reader);
            }
            if (version >= (int)Version.V6)
            {
                old.Background = (TextureBGtype)ReadInt(reader);
                old.FrameAlpha = ReadInt(reader);
            }
            old.Validate();

            m_table.Music = old.Music;
            m_table.SoundFX = old.SoundFX;
            m_table.KeyRepeat = old.KeyRepeat;
            m_table.CardNumberBack = old.CardNumberBack;
            m_table.CardNumberFront = old.CardNumberFront;
            m_table.Rumble = old.Rumble;
            m_table.Mats = old.Mats;
            m_table.Background = old.Background;
            m_table.FrameAlpha = old.FrameAlpha;
            // Only the current layout carries the three newest fields. Older data leaves zoom and
            // particles at the defaults from SetToDefaults.
            if (version == (int)Version.Current)
            {
                m_table.IngameZoom = ReadInt(reader);
                m_table.EnablePlayerParticles = ReadBool(reader);
                m_table.OldestKnownVersion = ReadInt(reader);
            }
            else
            {
                // Records the version the data was stored in, so that code reading
                // OldestKnownVersion after the load can run a one-off migration. The next
                // Serialize writes it out.
                m_table.OldestKnownVersion = version;
            }
            m_table.Validate();
            // Raised once per load; the unknown-version return above raises it too.
            SendOnChanged();
        }

        #endregion

        #region IGameOptions Members

        public int CardNumberFrontMin { get { return m_table.CardNumberFrontMin; } }
        public int CardNumberFrontMax { get { return m_table.CardNumberFrontMax; } }
        public int CardNumberBackMin { get { return m_table.CardNumberBackMin; } }
        public int CardNumberBackMax { get { return m_table.CardNumberBackMax; } }
        public int BackgroundMin { get { return m_table.BackgroundMin; } }
        public int BackgroundMax { get { return m_table.BackgroundMax; } }

        /// <summary>
        /// Each setter stores the value as it is (the menus keep it within the ranges above) and
        /// raises OnChanged, once per BeginUpdate/EndUpdate bracket.
        /// </summary>
        public bool Music
        {
            get { return m_table.Music; }
            set { m_table.Music = value; SendOnChanged(); }
        }

        public bool SoundFX
        {
            get { return m_table.SoundFX; }
            set { m_table.SoundFX = value; SendOnChanged(); }
        }

        public bool KeyRepeat
        {
            get { return m_table.KeyRepeat; }
            set { m_table.KeyRepeat = value; SendOnChanged(); }
        }

        public int CardNumberBack
        {
            get { return m_table.CardNumberBack; }
            set { m_table.CardNumberBack = value; SendOnChanged(); }
        }

        public int CardNumberFront
        {
            get { return m_table.CardNumberFront; }
            set { m_table.CardNumberFront = value; SendOnChanged(); }
        }

        public GameOptionRumbleSetting Rumble
        {
            get { return m_table.Rumble; }
            set { m_table.Rumble = value; SendOnChanged(); }
        }

        public GameOptionMatsSetting Mats
        {
            get { return m_table.Mats; }
            set { m_table.Mats = value; SendOnChanged(); }
        }

        public TextureBGtype Background
        {
            get { return m_table.Background; }
            set { m_table.Background = value; SendOnChanged(); }
        }

        public int FrameAlpha
        {
            get { return m_table.FrameAlpha; }
            set { m_table.FrameAlpha = value; SendOnChanged(); }
        }

        public int IngameZoom
        {
            get { return m_table.IngameZoom; }
            set { m_table.IngameZoom = value; SendOnChanged(); }
        }

        /// <summary>
        /// Read-only here; it is set only in Deserialize, either from the stream or from the
        /// version read.
        /// </summary>
        public int OldestKnownVersion { get { return m_table.OldestKnownVersion; } }

        public bool EnablePlayerParticles
        {
            get { return m_table.EnablePlayerParticles; }
            set { m_table.EnablePlayerParticles = value; SendOnChanged(); }
        }

        #endregion

        /// <summary>
        /// Forwards to the base class event, so subscribers through IGameOptions get what
        /// SendOnChanged raises.
        /// </summary>
        event DPersistentContentChanged IGameOptions.OnChanged
        {
            add { base.OnChanged += value; }
            remove { base.OnChanged -= value; }
        }
        void IGameOptions.BeginUpdate()
        {
            base.BeginUpdate();
        }
        void IGameOptions.EndUpdate()
        {
            base.EndUpdate();
        }

        /// <summary>
        /// Turns the reader's out-parameter reads into expressions, so each field is assigned in
        /// one line in the order it was written.
        /// </summary>
        static bool ReadBool(IReader reader)
        {
            bool value;
            reader.Read(out value);
            return value;
        }

        static int ReadInt(IReader reader)
        {
            int value;
            reader.Read(out value);
            return value;
        }
    }
}
