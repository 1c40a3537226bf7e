using System.Linq;
using IO = System.IO;

using ClassicardLib;
using ClassicardLib.Client.Persistence;

using Libs.Storage;

using Lib.Storage.Persistent;

namespace Classicard.Storage
{
    class DeserializeMgr : Libs.Storage.ILegacyStorageMgr
    {
        /// <summary>
        /// Maps an old-format settings file onto the current options. Everything is reset to
        /// defaults first, so fields the old format lacks keep their default values.
        /// </summary>
        public void Deserialize(IO.Stream stream, IPersistenceRegistry registry)
        {
            // Anything persistent that has changed since implementing the Persistent library must be copied here

            keepBackup(stream);
            LegacySettings settings = readFile(stream);
            IGameOptions options = registry.Get<IGameOptions>();
            options.BeginUpdate();
            try
            {
                options.SetToDefault();

                // copy legacy only properties
                options.Music = settings.bMusic;
                options.SoundFX = settings.bSoundFX;
                options.KeyRepeat = settings.bKeyRepeat;
                options.CardNumberBack = settings.cardNumber;
                options.CardNumberFront = settings.cardNumberFront;
            }
            catch { }

            options.EndUpdate();
        }

        /// <summary>
        /// Keeps the old file once, beside it, as &lt;profile&gt;.V&lt;n&gt; (n: 1 for the XML file, else
        /// the binary file's version), as StorageMgr names its own backups; the next save replaces
        /// the file with the current format.
        /// </summary>
        static void keepBackup(IO.Stream stream)
        {
            IO.FileStream file = stream as IO.FileStream;
            if (file == null)
            {
                return;
            }
            byte[] data = new byte[stream.Length];
            stream.Position = 0;
            stream.ReadExactly(data, 0, data.Length);
            stream.Position = 0;

            int version = 1;
            if (data.Length >= 12 && System.BitConverter.ToUInt64(data, 0) == DeserializeSettings.HEADER_MAGIC)
            {
                version = System.BitConverter.ToInt32(data, 8);
            }
            string backup = IO.Path.ChangeExtension(file.Name, ".V" + version);
            if (!IO.File.Exists(backup))
            {
                IO.File.WriteAllBytes(backup, data);
            }
        }

        /*
        * Will write a file from the given current settings.
        */
        public static void writeFile(IO.Stream stream, LegacySettings currentSettings)
        {
            DeserializeSettings.Write(stream, currentSettings);
        }

        public static LegacySettings readFile(IO.Stream stream)
        {
            LegacySettings rs = DeserializeSettings.GetDefaultSettings();
            bool isVersion1 = true;
            // A stream of 8 bytes or fewer can't hold the header, so the defaults are returned.
            if (stream.Length > 8)
            {
                // Disposing the reader also closes the stream passed in by the caller.
                using (IO.BinaryReader reader = new IO.BinaryReader(stream))
                {
                    reader.BaseStream.Position = 0;
                    // The first 8 bytes are peeked and the position is rewound, so either reader
                    // starts at offset 0.
                    ulong v = reader.ReadUInt64();
                    reader.BaseStream.Position = 0;
                    // A matching header means the newer legacy format; anything else is read as
                    // version 1 and upgraded.
                    if (v == 7237954493464276035ul)
                    {
                        isVersion1 = false;
                        rs = DeserializeSettings.Read(reader);
                    }
                    if (isVersion1)
                    {
                        DeserializeVersion1.CardGameSettings v1 = DeserializeVersion1.Read(stream);
                        rs = DeserializeSettings.Upgrade(v1);
                    }
                }
            }

            return rs;
        }
    }
}
