/*
 * Decides which update files a device must download for one database: nothing, the delta files
 * after the locally stored delta version, or the full database archive.
 * GetDownloadNeededDeltaFiles reads the local version from the repository and, through the private
 * checks, falls back to the full archive in three cases: no local version exists, the next delta
 * after it is missing, or any needed delta is larger than MaxDeltaFileSizeInByte. Each fallback
 * first stores the highest available delta number as a temporary version through the repository.
 * Version numbers are parsed from the text after the last underscore of a file name.
 */
using Briraria;
using Briraria.Collections;
using Briraria.Diagnostics;
using Prinevik.Mobile.Services.Updater.Services.Communication;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prinevik.Mobile.Services.Updater.Services
{
    public class DeltaUpdateModule
    {
        #region Felder

        private readonly IDeltaVersionRepository deltaVersionRepository;
        private readonly string databaseName;

        public string DatabaseName { get => databaseName; }
        /// <summary>
        /// The limit is compared strictly: a needed delta larger than this value switches the
        /// result to the full archive, while one exactly equal still counts as small enough.
        /// </summary>
        public double MaxDeltaFileSizeInByte { get; set; }

        #endregion Felder

        #region Konstruktor

        /// <param name="databaseName">150.Deltaversionsnummer</param>
        public DeltaUpdateModule(IDataPaths paths, IDeltaVersionRepository deltaVersionRepository, string databaseName)
        {

            Assert.NotNull(deltaVersionRepository, nameof(deltaVersionRepository));
            Assert.NotNullOrEmpty(databaseName, nameof(databaseName));

            this.deltaVersionRepository = deltaVersionRepository;
            this.databaseName = databaseName;

            // The default limit is 512 × 1024 = 524288 bytes.
            MaxDeltaFileSizeInByte = 512 * 1024;
        }

        #endregion

        #region Sonstige

        private static readonly ILog Log = LogManager.GetLog(typeof(DeltaUpdateModule));

        /// <summary>
        /// Returns an empty list when the input is null or empty, or when the local version already
        /// equals the highest delta. Any exception from the steps below is logged as fatal and
        /// rethrown, so callers see the original error.
        /// </summary>
        public IList<UpdateFile> GetDownloadNeededDeltaFiles(IEnumerable<UpdateFile> availableDeltaUpdateFiles)
        {
            IList<UpdateFile> downloadNeededDeltaFiles = new List<UpdateFile>();
            try
            {
                #region Wenn noch keine Deltaversion eingetragen ist, dann neues FullDatabase zurückgeben
                if (availableDeltaUpdateFiles != null && availableDeltaUpdateFiles.Count() > 0)
                {
                    // Null means no delta version has been recorded for this database yet, and
                    // that case always leads to the full archive.
                    int? localVersionsnummer = this.deltaVersionRepository.GetDeltaVersionsnummer(this.databaseName);
                    if (!localVersionsnummer.HasValue)
                    {
                        downloadNeededDeltaFiles.Add(GetFullDatabase(availableDeltaUpdateFiles));
                        return downloadNeededDeltaFiles;
                    }
                    #endregion

                    #region Wenn die lokale Versionsnummer gleich die letzte Verionsnummer der Deltafiles ist, dann keine Dateien zurückgeben
                    if (CheckIfLocalVersionNumberIsHighestDeltaUpdate((int)localVersionsnummer, availableDeltaUpdateFiles))
                    {
                        return downloadNeededDeltaFiles;
                    }
                    #endregion

                    #region Wenn die lokale Versionsnummer nicht im availableDeltaUpdateFiles als letze Versionsnummer + 1 vorhanden ist  => FullDatabase
                    // Example: local 10 with deltas 11, 12 and 13 passes, because 11 exists. Local
                    // 8 fails, because 9 is missing. Local 14 also fails, because 15 is missing,
                    // so a device ahead of the offered chain also receives the full archive.
                    if (!CheckIfVersionNumberIsCorrect((int)localVersionsnummer, availableDeltaUpdateFiles))
                    {
                        downloadNeededDeltaFiles.Add(GetFullDatabase(availableDeltaUpdateFiles));
                        return downloadNeededDeltaFiles;
                    }
                    #endregion

                    #region Die zurück gegebenen Deltafiles nach Größe prüfen
                    // Collects every file whose name yields a number greater than the local one,
                    // so local 10 returns 11, 12 and 13. The result keeps the order of the input,
                    // not the order of the versions.
                    IList<UpdateFile> tmpDeltaUpdateFiles = GetDeltaUpdateFiles(localVersionsnummer, availableDeltaUpdateFiles);
                    if (CheckMaxSizeOfDeltaFiles(tmpDeltaUpdateFiles))
                    {
                        downloadNeededDeltaFiles.Add(GetFullDatabase(availableDeltaUpdateFiles));
                        return downloadNeededDeltaFiles;
                    }
                    else
                    {
                        downloadNeededDeltaFiles = tmpDeltaUpdateFiles;
                    }
                    #endregion
                }
                else
                {
                    Log.Debug("Keine {0} Delta Files zum Updaten vorhaden", DatabaseName);
                }
            }
            catch (Exception ex)
            {
                Log.Fatal(ex);
                throw;
            }
            return downloadNeededDeltaFiles;
        }

        /// <summary>
        /// The highest delta number is stored before the archive is picked, so the temporary
        /// version is set even if the lookup below fails. The archive is matched by the exact name
        /// "{databaseName}.db3.zip", ignoring case. First throws InvalidOperationException when no
        /// such file is in the list.
        /// </summary>
        private UpdateFile GetFullDatabase(IEnumerable<UpdateFile> availableDeltaUpdateFiles)
        {
            SaveHighestDeltaVersionsnummer(availableDeltaUpdateFiles);
            return availableDeltaUpdateFiles.Where(f => f.ImportFileInfo.Name.ToLower() == $"{this.databaseName.ToLower()}.db3.zip").First();
        }

        #endregion

        #region Pr

        /// <summary>
        /// Returns true when at least one file exceeds the limit, and false for null or an empty
        /// list. Callers treat true as meaning the full archive must be used.
        /// </summary>
        private bool CheckMaxSizeOfDeltaFiles(IList<UpdateFile> updateFiles)
        {
            if (updateFiles != null && updateFiles.Count > 0)
            {
                return updateFiles.Where(u => u.ImportFileInfo.DralelinSize > this.MaxDeltaFileSizeInByte).ToList().Count > 0;
            }
            return false;
        }

        /// <summary>
        /// Returns false when no file parses as a delta of this database, so an empty delta set
        /// never counts as up to date.
        /// </summary>
        private bool CheckIfLocalVersionNumberIsHighestDeltaUpdate(int localVersionsnummer, IEnumerable<UpdateFile> availableDeltaUpdateFiles)
        {
            int? versionsnummerHighestDelta = GetDeltaVersionsnummer(availableDeltaUpdateFiles, false);//Hohste Versionsnummer
            if (versionsnummerHighestDelta.HasValue && localVersionsnummer == versionsnummerHighestDelta)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// When no delta version can be read, only an error is logged and nothing is stored, and
        /// the caller still goes on to the full archive.
        /// </summary>
        private void SaveHighestDeltaVersionsnummer(IEnumerable<UpdateFile> availableDeltaUpdateFiles)
        {
            try
            {
                int? versionsnummerHighestDelta = GetDeltaVersionsnummer(availableDeltaUpdateFiles, false);//Hohste Versionsnummer
                if (versionsnummerHighestDelta.HasValue)
                {
                    this.deltaVersionRepository.SetTmpDeltaVersionsnummer((int)versionsnummerHighestDelta, this.databaseName);
                }
                else
                {
                    Log.Error("Aktuelle Deltaversion konnte bei der {0} Datenbank nicht ausgelsen werden", DatabaseName);
                }
            }
            catch (Exception ex)
            {
                Log.Fatal(ex);
                throw;
            }
        }

        private IList<UpdateFile> GetDeltaUpdateFiles(int? localVersionsnummer, IEnumerable<UpdateFile> availableDeltaUpdateFiles)
        {
            IList<UpdateFile> deltaUpdateFiles = new List<UpdateFile>();
            try
            {
                #region Alle Deltadateien sammeln die nicht gleich oder kleiner als Versionsnummer entsprechen
                foreach (UpdateFile updateFile in availableDeltaUpdateFiles)
                {
                    int? versionsnummer = this.GetVersionsnummerFromDeltaFileName(updateFile.ImportFileInfo.Name);
                    if (versionsnummer.HasValue)
                    {
                        if (localVersionsnummer < versionsnummer.Value)
                        {
                            deltaUpdateFiles.Add(updateFile);
                        }
                    }
                }
                #endregion
                return deltaUpdateFiles;
            }
            catch (Exception ex)
            {
                Log.Fatal(ex);
                throw;
            }
        }

        /// <summary>
        /// Unlike GetDeltaVersionsnummer, this matches any name containing "delta" with no database
        /// prefix required. It only needs local + 1 to appear somewhere in the list, not an
        /// unbroken chain up to the highest delta.
        /// </summary>
        private bool CheckIfVersionNumberIsCorrect(int localVersionsnummer, IEnumerable<UpdateFile> availableUpdateFiles)
        {
            int nextDeltaVersionsnummer = localVersionsnummer + 1;
            IEnumerable<UpdateFile> deltaFiles = availableUpdateFiles.Where(f => f.ImportFileInfo.Name.ToLower().Contains("delta"));
            foreach (UpdateFile updateFile in deltaFiles)
            {
                int? versionsnummer = GetVersionsnummerFromDeltaFileName(updateFile.ImportFileInfo.Name);
                if (versionsnummer.HasValue && nextDeltaVersionsnummer == versionsnummer.Value)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Only names that start with "{databaseName}_delta", in any case, are counted. As a side
        /// effect, every matching file gets its parsed number, or null, written to
        /// ImportFileInfo.DeltaVersionsnummer. Returns null when no file matches or none parses.
        /// Otherwise it returns the smallest number when getLowestVersionnumber is true, else the
        /// largest.
        /// </summary>
        public int? GetDeltaVersionsnummer(IEnumerable<UpdateFile> availableUpdateFiles, bool getLowestVersionnumber)
        {
            try
            {

                IList<UpdateFile> deltaFiles = availableUpdateFiles.Where(f => f.ImportFileInfo.Name.ToLower().StartsWith($"{this.databaseName.ToLower()}_delta", StringComparison.OrdinalIgnoreCase)).ToList();
                if (deltaFiles.IsNullOrEmpty())
                {
                    return null;
                }

                IList<int> versionsnummern = new List<int>();
                foreach (UpdateFile deltaFile in deltaFiles)
                {
                    int? versionsnummer = GetVersionsnummerFromDeltaFileName(deltaFile.ImportFileInfo.Name);
                    deltaFile.ImportFileInfo.DeltaVersionsnummer = versionsnummer;
                    if (versionsnummer.HasValue)
                    {
                        versionsnummern.Add((int)versionsnummer);
                    }
                }

                if (versionsnummern.IsNullOrEmpty())
                {
                    return null;
                }

                if (getLowestVersionnumber)
                {
                    return versionsnummern.OrderBy(v => v).First();
                }

                return versionsnummern.OrderByDescending(v => v).First();
            }
            catch (Exception ex)
            {
                Log.Fatal(ex);
                throw;
            }
        }

        /// <summary>
        /// Only the exact upper-case suffix ".DB3.ZIP" is removed, because string.Replace compares
        /// ordinally. The text after the last underscore is then kept, so "ABC_DELTA_12.DB3.ZIP"
        /// becomes "12". With no underscore, LastIndexOf gives -1 and the whole name is kept.
        /// Convert.ToInt32 throws OverflowException for digit strings beyond the int range.
        /// </summary>
        private int? GetVersionsnummerFromDeltaFileName(string deltaFileName)
        {
            string clearedFile = deltaFileName.Replace(".DB3.ZIP", string.Empty);
            string versionsnummer = clearedFile.Remove(0, clearedFile.LastIndexOf('_') + 1);
            if (versionsnummer.IsOnlyDigits())
            {
                return Convert.ToInt32(versionsnummer);
            }
            return null;
        }

        #endregion
    }
}
