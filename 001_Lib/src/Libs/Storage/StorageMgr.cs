/*
 * Saves and loads one gamer's persistent tables as a file in an XNA storage container, leaving the
 * byte format to PersistenceMgr. Each profile uses a .sav file and a .old file that exists while a
 * save is in progress. It also uses a .tmp file being written and one .V<n> backup per older
 * format version it was loaded from. Load remembers which profile it loaded and skips reloading
 * until the profile or device changes. Save refuses to write unless the requested gamer matches
 * the loaded profile, and trial mode never touches files.
 */
using System;
using System.IO;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.GamerServices;

using Lib.Storage.Persistent;
using Libs.Util.Xna;

namespace Libs.Storage
{
    public interface ILegacyStorageMgr
    {
        void Deserialize(Stream stream, IPersistenceRegistry registry);
    }

    public class StorageMgr
    {
        /// <summary>
        /// Magic constant that should be at the start of every stream
        /// </summary>
        public const UInt64 HEADER_MAGIC = 0x544D6772544D6772UL;
        string m_defaultName = "default";

        /// <summary>
        /// Profile whose data is currently loaded from file. Load compares against it to skip
        /// reloading, and SetDevice clears it when the device changes.
        /// </summary>
        string m_lastLoadName = string.Empty;
        string m_lastSaveName = string.Empty;

        string m_strContainer;
        string m_strPostfix;

        StorageDevice m_device = null;
        int m_lastDeviceHash;

        IPersistenceRegistry m_registry = null;
        PersistenceMgr m_mgr = null;
        ILegacyStorageMgr m_legacyMgr = null;

        /// <summary>
        /// Static, so the reset on the first trial-mode Load happens once per process, across all
        /// instances.
        /// </summary>
        static bool g_bFirstTimeTrialLoad = false;

        public StorageMgr(IPersistenceRegistry registry, string strContainer, string strPostfix, ILegacyStorageMgr legacyMgr)
        {
            m_strContainer = strContainer;
            m_legacyMgr = legacyMgr;
            m_registry = registry;
            m_strPostfix = strPostfix != null ? strPostfix : string.Empty;

            m_mgr = new PersistenceMgr(registry);
            // Tables hold defaults under an empty profile name, so Save has no matching profile
            // until Load sets one.
            m_mgr.SetToDefault(string.Empty);
        }

        public IPersistenceRegistry Registry
        {
            get { return m_registry; }
        }

        /// <summary>
        /// Returns the first registry entry assignable to T, or null when there is none; with two
        /// entries of one type, the second is never returned.
        /// </summary>
        public T Get<T>() where T : class
        {
            for (int i = 0; i < m_registry.Count; ++i)
            {
                if (m_registry[i] is T)
                {
                    return m_registry[i] as T;
                }
            }
            return default(T);
        }

        public void SetDevice(StorageDevice device)
        {
            if (device != null)
            {
                m_device = device;
            }

            int hash = m_device.GetHashCode();
            // A different hash is taken to mean a different device. It clears m_lastLoadName,
            // forcing the next Load to read from the device again.
            if (hash != m_lastDeviceHash)
            {
                m_lastLoadName = string.Empty;
                m_lastDeviceHash = hash;
            }
        }

        public bool Load(PlayerIndex gamerIndex)
        {
            if (GuideEx.IsTrialMode)
            {
                // In trial mode only the first Load resets the tables; later trial Loads keep
                // in-memory progress and report success.
                if (!g_bFirstTimeTrialLoad)
                {
                    g_bFirstTimeTrialLoad = true;
                    m_mgr.SetToDefault(string.Empty);
                }
                
                return true;
            }

            bool bNewProfile = true;
            string profileName;

            {
                try
                {
                    SignedInGamer pPlayerIndex = SignedInGamer.SignedInGamers[gamerIndex];

                    // An empty slot or a failing lookup falls back to m_defaultName.
                    profileName = pPlayerIndex != null ? pPlayerIndex.Gamertag : m_defaultName;
                }
                catch
                {
                    profileName = m_defaultName;
                }
            }
            bool results = false;
            if (m_lastLoadName != profileName)
            {
                try
                {
                    // Without a device the tables start from defaults and the result stays false.
                    // m_lastLoadName is not set, so a later Load tries again.
                    if (m_device == null)
                    {
                        m_mgr.SetToDefault(profileName);
                    }
                    else
                    {
                        if (m_device.IsConnected)
                        {
                            using (StorageContainer container = m_device.OpenContainer(m_strContainer))
                            {
                                string oldName = Path.Combine(container.Path, profileName + ".old" + m_strPostfix);
                                string newName = Path.Combine(container.Path, profileName + ".sav" + m_strPostfix);

                                // If a Save was interrupted after moving .sav aside, .old holds
                                // the previous complete file, so it is read in preference to .sav.
                                if (File.Exists(oldName))
                                {
                                    using (FileStream stream = File.Open(oldName, FileMode.Open, FileAccess.Read))
                                    {
                                        bNewProfile = doLoad(stream, profileName);
                                    }
                                }
                                else if (File.Exists(newName))
                                {
                                    using (FileStream stream = File.Open(newName, FileMode.Open, FileAccess.Read))
                                    {
                                        bNewProfile = doLoad(stream, profileName);
                                    }
                                }
                                else
                                {
                                    // A first-time profile counts as loaded, so later Loads do not
                                    // keep probing for the file; defaults are applied below.
                                    m_lastLoadName = profileName;
                                    bNewProfile = true;
                                }
                            }

                            // True whenever the container opened, even when an unrecognised header
                            // left the tables at defaults.
                            results = true;
                        }
                    }
                }
                catch (System.Exception)
                {
                }

                // Covers a new profile, an unrecognised file with no legacy reader, a missing or
                // disconnected device, and any exception.
                if (bNewProfile)
                {
                    m_mgr.SetToDefault(profileName);
                }
            }
            else
            {
                bNewProfile = false;
                results = true;
            }

            return results;
        }

        private bool doLoad(Stream stream, string profileName)
        {
            bool bNewProfile = true;
            // Reads the whole file into memory, then rewinds so the legacy reader can start at the
            // beginning.
            int cbData = (int)stream.Length;
            byte[] data = new byte[cbData];
            stream.Read(data, 0, cbData);
            stream.Position = 0;

            // A stream without the magic is treated as an older format when a legacy reader is
            // configured; with none, it is reported as a new profile.
            if (m_mgr.IsCorrectHeader(data, cbData))
            {
                m_mgr.SetData(data, cbData, profileName);
                m_lastLoadName = profileName;
                bNewProfile = false;
            }
            else if (m_legacyMgr != null)
            {
                // Tables are reset first, so anything the legacy reader does not fill keeps its
                // defaults.
                m_mgr.SetToDefault(profileName);
                m_legacyMgr.Deserialize(stream, m_registry);
                m_lastLoadName = profileName;
                bNewProfile = false;
            }

            return bNewProfile;
        }

        public bool Save(PlayerIndex gamerIndex)
        {
            if (GuideEx.IsTrialMode)
            {
                // Trial mode, we're not allowed to save
                return true;
            }

            string profileName;

            {
                try
                {
                    // With no gamer at that index, dereferencing null throws and the name falls
                    // back to m_defaultName.
                    profileName = SignedInGamer.SignedInGamers[gamerIndex].Gamertag;
                }
                catch
                {
                    profileName = m_defaultName;
                }
            }

            // Only the profile whose data is loaded is written, keeping each gamer's file tied to
            // the data read under that name.
            if (profileName != m_mgr.ProfileName)
            {
                // not the current profile
                return false;
            }
            
            bool results = false;
            try
            {
                if (m_device != null && m_device.IsConnected)
                {
                    using (StorageContainer container = m_device.OpenContainer(m_strContainer))
                    {
                        int prevFileVersion = m_mgr.LastLoadedVersion;

                        string newName = Path.Combine(container.Path, profileName + ".sav" + m_strPostfix);
                        string oldName = Path.Combine(container.Path, profileName + ".old" + m_strPostfix);

                        // When the loaded file used an older format, .sav is copied once to a
                        // .V<version> backup before being overwritten. For example, a version-1
                        // load of profile P copies P.sav to P.V1 (plus the postfix). Later saves
                        // skip the copy: LastLoadedVersion stays 1 until the next load, but the
                        // backup already exists.
                        if (prevFileVersion != m_mgr.CurrentVersion && !File.Exists(Path.Combine(container.Path, profileName + ".V" + prevFileVersion + m_strPostfix)))
                        {
                            if (File.Exists(newName))
                            {
                                File.Copy(newName, Path.Combine(container.Path, profileName + ".V" + prevFileVersion + m_strPostfix));
                            }
                        }

                        // Removing a leftover .old first lets the move below succeed, since
                        // File.Move throws when the destination exists.
                        File.Delete(oldName);
                        if (File.Exists(newName))
                        {
                            // From here until the final delete, .old is the last complete save,
                            // which Load reads if the process stops midway.
                            File.Move(newName, oldName);
                        }

                        string tmpName = Path.Combine(container.Path, profileName + ".tmp" + m_strPostfix);
                        // FileMode.Create truncates any .tmp left by an interrupted save.
                        using (FileStream file = File.Open(tmpName, FileMode.Create, FileAccess.Write))
                        {
                            BeltaRo.Container.FixedSerializedArray data = m_mgr.GetData();

                            file.SetLength(0);
                            file.Write(data.AsBytes, 0, data.Length);

                            m_lastSaveName = profileName;
                        }

                        // The new file replaces .sav only after it has been fully written and
                        // closed.
                        File.Move(tmpName, newName);
                        // Deleting .old marks the save as complete.
                        File.Delete(oldName);
                    }

                    results = true;
                }
            }
            catch (System.Exception)
            {
            }

            return results;
        }


    }
}
