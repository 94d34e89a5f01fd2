/*
 * Wraps the cryptography used for license files: RSA text encryption through CryptoLib's RabCrypto
 * type, plain RSACryptoServiceProvider helpers, and password-based AES for strings and byte
 * arrays. The static constructor sets the PEM public key, the private key text and a table of
 * hash-algorithm values before any member runs. EncryptText and VerifyRoundTrip encrypt with
 * privateKey, and DecryptText and VerifyRoundTrip decrypt with publicKey. LoadKeys replaces
 * privateKey from a file, so it must run before EncryptText for the file's key to be used. Text
 * goes into RabCrypto as UTF-8 and comes out as Base64, and the AES methods derive key and IV from
 * a password and a caller's salt on each call, keeping no state.
 */
using CryptoLib;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Support2
{
    static partial class LicenseCrypto
    {
        /// <summary>
        /// PEM public key text that DecryptText and VerifyRoundTrip pass to RabCrypto to reverse
        /// what was produced with privateKey.
        /// </summary>
        private static string publicKey;

        /// <summary>
        /// Key text used by EncryptText; ApplyKeyData overwrites it, so after LoadKeys every later
        /// EncryptText call uses the file's key.
        /// </summary>
        private static string privateKey;

        /// <summary>
        /// Six hash-algorithm values cast from integers; entries 2 to 4 hold the same value, and
        /// only index 2 is read in this file.
        /// </summary>
        private static RSAxParameters.RSAxHashAlgorithm[] hashAlgorithms;

        static LicenseCrypto()
        {
            publicKey = "-----BEGIN PUBLIC KEY-----\r\nMIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAnd7uG+s52EUtk4NDfkDp\r\nwKQWWh7BIjnL/B+G1LgoJ/8ZgW3+ntjMG1B1dY9oDX0QEkLwUtr1acJYyfp+jN48\r\nJqc5kp0NpPb9hD0116wyngEjrZq7lF3oTCxKjKzMIzG0sM3SEewEM7hoXuc8EYie\r\ncsCLl7YEL/gGfp4wINA3gJffm4/LSnIsmbkrMZwWFO37Phut5e7Z8GK7zdEbacbo\r\n/+/LAQVTwcRhNBi5mrehNopJBnChsh4ZmUWGjN2D+g8Cxh7xLGNBYWNLfSWGwu8V\r\nThylHp7QStLaTP3AilXYkxZFrI17UP+vYzYEEm8plDb6a55UpNnTdpHk8LjzuD/O\r\nVQIDAQAB\r\n-----END PUBLIC KEY-----\r\n";
            privateKey = "<RSA_PRIVATE_KEY>";
            hashAlgorithms = new RSAxParameters.RSAxHashAlgorithm[6]
            {
                (RSAxParameters.RSAxHashAlgorithm)0,
                (RSAxParameters.RSAxHashAlgorithm)1,
                (RSAxParameters.RSAxHashAlgorithm)4,
                (RSAxParameters.RSAxHashAlgorithm)4,
                (RSAxParameters.RSAxHashAlgorithm)4,
                (RSAxParameters.RSAxHashAlgorithm)5
            };
        }

        /// <summary>
        /// Imports the parameters into a fresh provider and encrypts with OAEP or PKCS#1 v1.5
        /// padding as DoOAEPPadding selects. A CryptographicException, for example data too long
        /// for the key, is printed as its message and becomes a null return, so callers must check
        /// for null.
        /// </summary>
        private static byte[] RsaEncrypt(byte[] Data, RSAParameters RSAKeyInfo, bool DoOAEPPadding)
        {
            try
            {
                using (RSACryptoServiceProvider rSACryptoServiceProvider = new RSACryptoServiceProvider())
                {
                    rSACryptoServiceProvider.ImportParameters(RSAKeyInfo);
                    return rSACryptoServiceProvider.Encrypt(Data, DoOAEPPadding);
                }
            }
            catch (CryptographicException ex)
            {
                Console.WriteLine(ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Counterpart of RsaEncrypt: the parameters must include the private values for Decrypt to
        /// work, and the padding flag must match the one used to encrypt. Any
        /// CryptographicException is printed in full and returns null.
        /// </summary>
        private static byte[] RsaDecrypt(byte[] Data, RSAParameters RSAKeyInfo, bool DoOAEPPadding)
        {
            try
            {
                using (RSACryptoServiceProvider rSACryptoServiceProvider = new RSACryptoServiceProvider())
                {
                    rSACryptoServiceProvider.ImportParameters(RSAKeyInfo);
                    return rSACryptoServiceProvider.Decrypt(Data, DoOAEPPadding);
                }
            }
            catch (CryptographicException ex)
            {
                Console.WriteLine(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Creates a key pair of RSAKeySize bits and returns both as .NET XML key strings: the pair
        /// string includes the private parameters, while the public one holds only the modulus and
        /// exponent.
        /// </summary>
        public static void GenerateRsaKeyPair(int RSAKeySize, out string PublicKeyOnly, out string PublicPrivateKeyPair)
        {
            using (RSACryptoServiceProvider rSACryptoServiceProvider = new RSACryptoServiceProvider(RSAKeySize))
            {
                PublicPrivateKeyPair = rSACryptoServiceProvider.ToXmlString(true);
                PublicKeyOnly = rSACryptoServiceProvider.ToXmlString(false);
            }
        }

        /// <summary>
        /// UTF-8 bytes go through RabCrypto with privateKey, the constant 3507 and hash entry 2,
        /// and the result is Base64-encoded; DecryptText reverses this with publicKey and the same
        /// constant and hash entry.
        /// </summary>
        public static string EncryptText(string dataToEncrypt)
        {
            return Convert.ToBase64String(new RabCrypto(privateKey, 3507)
            {
                RSAxHashAlgorithm = hashAlgorithms[2]
            }.Encrypt(Encoding.UTF8.GetBytes(dataToEncrypt), false, true));
        }

        /// <summary>
        /// Expects Base64 from EncryptText. Invalid Base64 throws FormatException, and decryption
        /// errors are not caught here; LicenseManager.IsActivated relies on such exceptions to
        /// detect an unreadable activation file.
        /// </summary>
        public static string DecryptText(string dataString)
        {
            byte[] answer = new RabCrypto(publicKey, 3507)
            {
                RSAxHashAlgorithm = hashAlgorithms[2]
            }.Decrypt(Convert.FromBase64String(dataString), true, true);
            return Encoding.UTF8.GetString(answer);
        }

        /// <summary>
        /// Replaces privateKey with the contents of a file in the base directory; a missing file
        /// throws out of ReadKeyData before ApplyKeyData runs, so the old key stays in place.
        /// </summary>
        public static void LoadKeys()
        {
            ApplyKeyData(ReadKeyData("deggggdasdazezae"));
        }

        /// <summary>
        /// Reads the key text stored under this name beside the program. No key file ships.
        /// </summary>
        private static string ReadKeyData(string name)
        {
            return File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + name);
        }

        /// <summary>
        /// Takes the key text read as the private key, the one key this class does not hold.
        /// </summary>
        private static void ApplyKeyData(string keyData)
        {
            privateKey = keyData;
        }

        /// <summary>
        /// Encrypts a fixed configuration text with privateKey, passes it through Base64 both ways,
        /// then decrypts with publicKey. The decoded string is discarded, so the only visible
        /// outcome of a call is an exception thrown by one of these steps.
        /// </summary>
        public static void VerifyRoundTrip()
        {
            string dataToEncrypt = "{\"BackBoneLIt1\":\"WaitBeforeSendUavIp=true&HeadlightCommunicationEnable=true&UavIpNumber=4&RouterIsAnAiu=false&HandleShuntingEnd=false&HandleShuntingStart=true&UavCom=true&MergePointDetectionOn=RightBalise&Rm2Comm=true&SpatialAllocation=false&Pic=true&BaliseDistanceCheck=0.1&LadderCompatibility=0&TriggerHoldOnForUas=false&RouterIsAnRouter=false&SendDataFromAiuToRouter=false&RouterAsTrafficStatisticManagement=false&UasSkipMpGa=false&UasProtocol=61375-MVB\\r\",\"BackBoneLIt2\":\"JobIdValidationInMultiMode=false&MinimumDispoValueForStration=7200000&MaxDistanceFromCollisionGaMpForMultimodaleOp=300&GrisConfig=false&TrainLostEnable=true&MultiModalePriorityTrackTimeOut=0&SkipMpGa=false&ChangeEndRungOnSecondUasFail=false&TripcockErrorBoard=30000\\r\",\"OpeningSequence\":\"PassengerHeatingSequenceConfirm=false&StationaryTrainPassengerDoorOpeningWaitDcuFback=true&StationaryTrainSwitchOpeningChime=false&StationaryTrainOpenDoorIfPassengerDoorLocked=false&StationaryTrainOpenAccessDcuAuth=false&MovingTrainOpenLeftDoor=false&MovingTrainOpenRightDoor=true&StationaryTrainShowThrustBrakeStatus=false\\r\",\"DccTramyConfig\":\"SerialRequestDccDirection=false&ShowMirrolInDriven=true&TrainSideCovPilGAForJob=true&UseBypassBalLogRuleForJob=false&TrainSideCovPilGASerialMakeSense=false&DccDisableDetectionRule=false&CoverPilGABypassWhitoutAuth=false\\r\",\"KVB\":\"TtbEnabledWithoutAuth=false&RlaMarginForNearSurface=4.007&HourForDccOrTramyError=5\\r\",\"BigScreenMessageConfig\":\"DccTramyErrorLineId=33&IndustrialStateErroLineID=30&AtbCommErrorLineID=14&BackboneErrorLineID=10&IoErrorLineID=11&SafetyErrorLineID=28&UavzCommErrorlineId=4&DutyErrorLineID=2&RbcCommErrorlineID=3&ATBCommErrorLineID=17&SpatialAllocErrorLineID=18&DvgErrorlineID=5&UavsOperationalErrorLineId=6&MpOperationalErrorLineID=8&ADAlocErrorLineID=16&CMSatatusErrorLineID=31&UavsCommErrorLineId=7&UasDoorOperationalErrorLineID=10&LadderErrorLineID=15&UavzOperationalErrorLineId=9&ObuErrorlineId=25\\r\",\"Api\":\"SendZeroAsDistanceProtection=false&NonStopAsNextInstruction=false&NoDisplayLastInstruction=true&AlgalinAutoConnection=false&KeepRadiusSendingToInfoProvider=false&DccWaitingDelay=10000&UseDecSpeedToIndicator=false&Secure=false&SystemMonitoring=false\\r\",\"JSONConfig\":\"API=true\\r\",\"RollingStock\":\"EB2500SetCommSystem=true&CompleteTramyMessage=false&CGMSSRISC=true&CGMSS=false&BrakingPerformanceRate=1&DVGType=\u00045\u0005\\r\",\"ExternalSenors\":\"DvgType=\u00045\u0005\u0004DvgImpulsionPerMeter=37.5\u0005\u0004DvgMagnetPerTurn=2\u0005\u0004CgmssType=\u00045\u0005\\r\",\"BackBone_LIt3\":\"CallFlashingLightsAfterGetAmbiance=true&DillTimesBeforeActivation=2&UavzComActivation=false&UavmAuthcom=false&TacTimesOutHoldMaximum=10&UavmComActivation=false&AsynchroneSlowJobSilentHoldFroInfodech=false&RladAsSendGA=false&AzCom=false\\r\",\"JsonConfig\":\"API=false&RouterServerMode=false\\r\",\"CCC\":\"UseDecSpeedToIndicator=false&SendCelToInfodevWhenUseCd=false&MonitoredCbtcProperty=false\\r\",\"BackBone_LIt2\":\"RuleValidationForMultiOperationJobOriginEqualDest=MPGA\\r\\n&MachineryLeftCheck=false&BalLogMarginForAPM=2&MachineryOperationOnSpecificLine=false&DdrTelegramFirstSendTime=20 \\r\\n&AllowJobTypeMachinery=false&DdrTelegramReplaySendTime=40&EDI=false&BalLogMarginForAzolve=4.007&ActPortForMachineryTripcock=5001&MPGAMargin=0.1&FrTractionAndEDIRights=0&AllowedOPTypeNumberForJobValidityTime=2&AllowedToCancelBalLogRule=false&AuthorizeMachinTrip=false&MachineryRightCheck=false&AllowJobTypeShunting=false&SpeedInfoScriptFile=speed_A_B_C_info_script.txt&JobTypeNameForMachinery=Machinery&JobTypeNameForShunting=Shunting&CheckJobIdTrainCabIdInMultiMode=false&Rlad_Info_Produce=false&FrManualTractionRights=0&DdrTelegramValidityPeriod=0\\r\",\"TraceConfig\":\"NamePort=1&TrainCodeNumber2=7&TrainCodeNumber3=3&TrainCodeNumber4=0&TrainCodeNumber1=7&JobIdNumber2=1&JobIdNumber3=1&JobIdNumber4=0&JobIdNumber1=5&JobIdNumber7=0&JobIdNumber8=1&JobIdNumber5=1&JobIdNumber6=0\\r\",\"ProtectionConfig\":\"PermissionBrakeTimerEnable=false&SpeedLimitIndicatorEnabled=false&OperatingMaximumSpeedOptimization=false&PermittedSpeedAsVitess=true&WarningBrakingDistanceRollingStock=false\\r\"}";
            byte[] answer = new RabCrypto(publicKey, 3507)
            {
                RSAxHashAlgorithm = hashAlgorithms[2]
            }.Decrypt(Convert.FromBase64String(Convert.ToBase64String(new RabCrypto(privateKey, 3507)
            {
                RSAxHashAlgorithm = hashAlgorithms[2]
            }.Encrypt(Encoding.UTF8.GetBytes(dataToEncrypt), false, true))), true, true);
            Encoding.UTF8.GetString(answer);
        }

        /// <summary>
        /// Encodes the text as UTF-16 (Encoding.Unicode), draws a 32-byte AES key and then a
        /// 16-byte IV from one PBKDF2 stream built from the string in empty and the salt, encrypts,
        /// and returns Base64. The order of the two GetBytes calls matters because the IV is the
        /// next 16 bytes after the key, so any decrypting side must draw them in the same order.
        /// </summary>
        public static string AesEncryptString(string plainText, byte[] saltBytes)
        {
            string empty = String.Empty;
            byte[] bytes = Encoding.Unicode.GetBytes(plainText);
            Aes aes = Aes.Create();
            try
            {
                // Rfc2898DeriveBytes throws ArgumentException for a salt shorter than 8 bytes, so
                // callers must pass at least that many.
                Rfc2898DeriveBytes rfc2898DeriveBytes = new Rfc2898DeriveBytes(empty, saltBytes);
                aes.Key = rfc2898DeriveBytes.GetBytes(32);
                aes.IV = rfc2898DeriveBytes.GetBytes(16);
                MemoryStream memoryStream = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(memoryStream, aes.CreateEncryptor(), CryptoStreamMode.Write);
                cryptoStream.Write(bytes, 0, bytes.Length);
                // Closing the CryptoStream writes the final padded block into memoryStream;
                // calling ToArray before this would lose that block.
                cryptoStream.Close();
                plainText = Convert.ToBase64String(memoryStream.ToArray());
                return plainText;
            }
            finally
            {
                if (aes != null)
                {
                    ((IDisposable)aes).Dispose();
                }
            }
        }

        /// <summary>
        /// Before Base64 decoding, underscores become '/', so text whose '/' characters were stored
        /// as '_' still decodes; other Base64 substitutions are not undone. The plaintext is read
        /// back as UTF-16, the same encoding AesEncryptString writes.
        /// </summary>
        public static string AesDecryptString(string cryptoText, byte[] saltBytes)
        {
            string passwordString = "<AES_PASSWORD>";
            cryptoText = cryptoText.Replace('_', '/');
            byte[] array = Convert.FromBase64String(cryptoText);
            Aes aes = Aes.Create();

            try
            {
                Rfc2898DeriveBytes rfc2898DeriveBytes = new Rfc2898DeriveBytes(passwordString, saltBytes);
                aes.Key = rfc2898DeriveBytes.GetBytes(32);
                aes.IV = rfc2898DeriveBytes.GetBytes(16);
                MemoryStream memoryStream = new MemoryStream();
                // The decryptor runs in write mode, and Close applies the final block and padding
                // check, which can throw CryptographicException for a wrong key, IV or corrupt
                // data.
                CryptoStream cryptoStream = new CryptoStream(memoryStream, aes.CreateDecryptor(), CryptoStreamMode.Write);
                cryptoStream.Write(array, 0, array.Length);
                cryptoStream.Close();
                cryptoText = Encoding.Unicode.GetString(memoryStream.ToArray());
                return cryptoText;
            }
            finally
            {
                if (aes != null)
                {
                    ((IDisposable)aes).Dispose();
                }
            }
        }

        /// <summary>
        /// Byte-array form of the password-based AES encryption, using the same key-then-IV
        /// derivation with no text encoding. Because key and IV depend only on password and salt,
        /// the same input and salt always give the same ciphertext.
        /// </summary>
        public static byte[] AesEncryptBytes(byte[] toEncrypt, byte[] saltBytes)
        {
            string passwordString = "<AES_PASSWORD>";
            Aes aes = Aes.Create();
            Rfc2898DeriveBytes rfc2898DeriveBytes = new Rfc2898DeriveBytes(passwordString, saltBytes);
            aes.Key = rfc2898DeriveBytes.GetBytes(32);
            aes.IV = rfc2898DeriveBytes.GetBytes(16);
            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, aes.CreateEncryptor(), CryptoStreamMode.Write);
            cryptoStream.Write(toEncrypt, 0, toEncrypt.Length);
            cryptoStream.Close();
            return memoryStream.ToArray();
        }

        /// <summary>
        /// Inverse of AesEncryptBytes for the same salt; here toEncrypt carries the ciphertext.
        /// </summary>
        public static byte[] AesDecryptBytes(byte[] toEncrypt, byte[] saltBytes)
        {
            string passwordString = "<AES_PASSWORD>";
            Aes aes = Aes.Create();
            Rfc2898DeriveBytes rfc2898DeriveBytes = new Rfc2898DeriveBytes(passwordString, saltBytes);
            aes.Key = rfc2898DeriveBytes.GetBytes(32);
            aes.IV = rfc2898DeriveBytes.GetBytes(16);
            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, aes.CreateDecryptor(), CryptoStreamMode.Write);
            cryptoStream.Write(toEncrypt, 0, toEncrypt.Length);
            // Close flushes the last block and checks padding, so it can throw when the data was
            // not made with this password and salt.
            cryptoStream.Close();
            return memoryStream.ToArray();
        }
    }
}
