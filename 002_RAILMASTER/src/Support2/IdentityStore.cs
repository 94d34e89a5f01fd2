/*
 * Keeps Identity and CivRecord objects in one db4o file, idm.db, in the application's base
 * directory. Each method opens the file, does a single job and closes it in a finally block, so no
 * container stays open between calls and the methods can be called in any order. Save failures are
 * passed to Form1.PrintLogError, while the load, check and delete methods swallow their
 * exceptions. LoadRecords and HasRecords first check that the file exists and return an empty list
 * or false when it does not.
 */
using System;
using System.Collections.Generic;
using Db4objects.Db4o;
using System.IO;
using RAILMASTER;

namespace Support2
{
    internal class IdentityStore
    {
        #region declaration
        /// <summary>
        /// Public slot for a record chosen by callers; none of the methods below read or write it.
        /// </summary>
        public CivRecord CurrentRecord;
        public static readonly string DatabasePath = AppDomain.CurrentDomain.BaseDirectory+ @"idm.db";
        #endregion
        
            public void SaveIdentity(RAILMASTER.Identity _identity)
            {                
                    IObjectContainer db = Db4oFactory.OpenFile(DatabasePath);
                    try
                    {
                        // Query by type returns every stored Identity, and the count decides the
                        // branch below.
                        var result = db.QueryByExample(typeof(RAILMASTER.Identity));
                        
                        // With no Identity stored yet, the given one is stored as it is; when
                        // exactly one exists, neither branch runs and the store is left unchanged.
                        if (result.Count == 0)  // First time
                        {
                            db.Store(_identity);
                        }
                        else if (result.Count >= 2) // More Than One
                        {
                            // Only the first result is removed, so with three stored identities
                            // one is deleted and the new one added, leaving three.
                            RAILMASTER.Identity Ident = (RAILMASTER.Identity)result.Next();
                            db.Delete(Ident);
                            db.Commit();
                            db.Store(_identity);
                        }                        
                    }
                    catch (Exception ex)
                    {
                        Form1.PrintLogError(ex.Message ?? "");
                    }
                    finally
                    {
                        // Closing in finally releases the file even when the query or store
                        // throws.
                        db.Close();                        
                    }
            }

        public void SaveRecord(CivRecord _record)
        {
            IObjectContainer db = Db4oFactory.OpenFile(DatabasePath);
            try
            {
                db.Store(_record);
            }
            catch (Exception ex)
            {
                Form1.PrintLogError(ex.Message ?? "");
            }
            finally
            {
                db.Close();
            }

        }

        public List<CivRecord> LoadRecords()
        {
            List<CivRecord> tmpRecords = new List<CivRecord>();
            bool isFileExist = File.Exists(DatabasePath);
            if (isFileExist)
            {
                IObjectContainer db = Db4oFactory.OpenFile(DatabasePath);
                try
                {

                    // Each stored CivRecord is copied into a plain list so callers can use it
                    // after the container is closed.
                    var result = db.QueryByExample(typeof(CivRecord));
                    foreach (CivRecord tmpRecord in result)
                    {
                        tmpRecords.Add(tmpRecord);
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    db.Close();

                }
            }
            return tmpRecords;
        }

        /// <summary>
        /// Returns true as soon as one CivRecord is found; a missing file or a failed query gives
        /// false.
        /// </summary>
        public bool HasRecords()
        {
            bool isFileExist = File.Exists(DatabasePath);
            bool hasRecords = false;
            if (isFileExist)
            {
                IObjectContainer db = Db4oFactory.OpenFile(DatabasePath);
                try
                {

                    var result = db.QueryByExample(typeof(CivRecord));
                    foreach (CivRecord tmpRecord in result)
                    {
                        hasRecords = true;
                        break;
                    }

                    
                }
                catch (Exception)
                {
                }
                finally
                {
                    db.Close();
                }
            }
            return hasRecords;
        }

        public void DeleteAllFiles()
        {
            DirectoryInfo di = new DirectoryInfo(Path.GetDirectoryName(DatabasePath));
            // The pattern is the bare file name with no wildcards, so only idm.db is matched, and
            // identities are removed along with records.
            foreach (FileInfo file in di.GetFiles(Path.GetFileName(DatabasePath)))
            {
                file.Delete();
            }
        }

       public void DeleteRecords()
       {
                  
            IObjectContainer db = Db4oFactory.OpenFile(DatabasePath);
            try
            {
                // Only CivRecord objects are deleted; any stored Identity stays in the file.
                var result = db.QueryByExample(typeof(CivRecord));
                foreach (CivRecord tmpRecord in result)
                {
                    db.Delete(tmpRecord);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                db.Close();
                
            }
        }
    }
}
