/*
 * Persists a MetricDatabase through GenericCryptoDataStorage, writing each save to two files: a
 * prefixed path that is the normal target, and the plain base path plus file name. Loading falls
 * back from the prefixed file to the plain one and finally to a new database, and every Load or
 * Save ends with Path set back to the prefixed file.
 */
using System;
using Assets.Scripts.IOToolkit.Storage;
using Assets.Scripts.System.Slam.Model;
using UnityEngine;

namespace Assets.Scripts.System.Storage
{
    public class MetricsDatabaseStorage : GenericCryptoDataStorage<MetricDatabase>
    {
        private readonly string _basePath;
        private readonly string _fileName;

        protected MetricsDatabaseStorage(string basePath, string fileName) : base(basePath + "Itchio" + fileName)
        {
            _basePath = basePath;
            _fileName = fileName;
        }

        public override MetricDatabase Load()
        {
            try
            {
                var d = base.Load();
                // A null result is turned into an exception so it takes the same fallback as a
                // read failure.
                if (d == null) throw new Exception();
                return d;
            }
            catch (Exception)
            {
                var newPath = _basePath + _fileName;
                // Stops retrying once the plain path has already failed, so the recursion goes at
                // most one level deep.
                if (Path == newPath)
                {
                    return new MetricDatabase();
                }
                Path = newPath;
                return Load();
            }
            finally
            {
                SetPlatPath();
            }
        }

        private void SetPlatPath()
        {
            Path = _basePath + "Itchio" + _fileName;
        }

        public override void Save(MetricDatabase data)
        {
            // Failures are ignored so that the second copy is still written.
            try
            {
                base.Save(data);
            }
            catch (Exception)
            {
            }

            try
            {
                Path = _basePath + _fileName;
                base.Save(data);
            }
            catch (Exception)
            {
            }
            finally
            {
                SetPlatPath();
            }
        }
    }

    public class GlobalMetricsDatabaseStorage : MetricsDatabaseStorage
    {
        public GlobalMetricsDatabaseStorage() : base(Application.persistentDataPath, "stellarnet.json")
        {
        }
    }

    public class RunMetricsDatabaseStorage : MetricsDatabaseStorage
    {
        public RunMetricsDatabaseStorage() : base(Application.persistentDataPath, "run.json")
        {
        }
    }
}
