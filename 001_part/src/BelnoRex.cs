/*
 * Wraps a native licensing library that is loaded at run time. The 64-bit or 32-bit build is
 * chosen by process pointer size, and its module handle sits in a static field shared by all
 * instances. Each native export has an underscore-prefixed binding that looks the export up by
 * name and calls it through a delegate type declared further down. Most public methods without the
 * underscore add marshaling, such as fixed-size StringBuilder buffers and unmanaged byte blocks,
 * and record an error category and raw code that GetLastError and GetLastErrorCode read back.
 * Floating-user records are cached per instance, so FloatingLicenseGetRecord only returns data
 * after FloatingLicenseTakeSnapshot has filled the cache.
 */
namespace ElsaLin
{
    using System;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// An instance must be constructed before any call, because the constructor loads the shared
    /// native library while the static handle is still zero; later instances reuse that handle and
    /// only build their own record cache.
    /// </summary>
    public class BelnoRex
    {
        /// <summary>
        /// Error category of the most recent tracked call, handed to ExplainErr2 as its function
        /// code; it always pairs with _nLastErrorCode, and both are read together by GetLastError.
        /// </summary>
        private CKExplainEnum _nLastFunctionCode;
        /// <summary>
        /// Raw return value of the most recent tracked call; wrappers whose native function returns
        /// nothing set it to 0, and GetLastErrorCode returns it as is.
        /// </summary>
        private int _nLastErrorCode;
        /// <summary>
        /// Number of floating-user records kept per snapshot, 0x7f = 127; with 76 bytes per FLS_REC
        /// the snapshot buffer is 127 * 76 = 9652 bytes.
        /// </summary>
        private const int ABS_MAX_USERS = 0x7f;
        /// <summary>
        /// Size in bytes of the custom info block; SetCustomInfoBytes and GetCustomInfoBytes move
        /// exactly this many bytes in each direction, whatever the array length.
        /// </summary>
        private const int MAX_CUSTOMBYTELEN = 500;
        private const int MAXCOMPUTERNAMELEN = 15;
        private const int MAXUSERNAMELEN = 15;
        /// <summary>
        /// Module handle of the loaded native library, shared by every instance; zero means not
        /// loaded yet, which is what the constructor tests before loading.
        /// </summary>
        private static IntPtr myDll;
        /// <summary>
        /// Target of the by-reference write in ExplainErr2 when called from ExplainErr, so it holds
        /// the most recent explanation text produced that way.
        /// </summary>
        private string strExplainErr2 = null;
        /// <summary>
        /// Receives the site code text when GetSiteCode2 forwards to GetSiteCode by reference.
        /// </summary>
        private string strSiteCode2 = null;
        /// <summary>
        /// Cached copy of the last floating-license snapshot, one slot per possible user;
        /// FloatingLicenseGetRecord hands out only the first _nFloatingEntries slots.
        /// </summary>
        private FLS_REC[] _recFloating = new FLS_REC[ABS_MAX_USERS];
        /// <summary>
        /// Entry count from the last snapshot; it bounds the record numbers
        /// FloatingLicenseGetRecord accepts, and since it starts at 0 every lookup fails before the
        /// first snapshot.
        /// </summary>
        private int _nFloatingEntries = 0;
        /// <summary>
        /// Drive model, serial and firmware texts below are filled by GetDriveData and read back by
        /// the three drive getters; they stay empty strings until GetDriveData runs.
        /// </summary>
        private string _strDriveModel = "";
        private string _strDriveSerial = "";
        private string _strDriveFirmware = "";
        private string _strVistaPath = "";
        /// <summary>
        /// Drive text built by GetUSBKeyDrive and returned by USBKeyDrive; it stays empty until a
        /// call returns non-empty text.
        /// </summary>
        private string _strUSBDrive = "";

        /// <summary>
        /// Kernel32 imports used to load the native library and resolve its exports by name at run
        /// time, so one assembly can bind to whichever build was loaded.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint="LoadLibraryEx")]
        [System.Security.SuppressUnmanagedCodeSecurity]
        private static extern IntPtr LoadLibraryEx(string dllFilePath, IntPtr hFile, uint dwFlags);
        [DllImport("kernel32.dll", EntryPoint="FreeLibrary")]
        [System.Security.SuppressUnmanagedCodeSecurity]
        private static extern void FreeLibrary(IntPtr hLib);
        /// <summary>
        /// GetProcAddress takes an ANSI export name, hence CharSet.Ansi; the match is
        /// case-sensitive, so each export string passed below must equal the library's exported
        /// name exactly.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint="GetProcAddress", CharSet=CharSet.Ansi)]
        [System.Security.SuppressUnmanagedCodeSecurity]
        private static extern IntPtr GetProcAddress(IntPtr hLibrary, string methodName);

        /// <summary>
        /// Picks the library matching process bitness: IntPtr.Size is 8 in a 64-bit process and 4
        /// in a 32-bit one, and a process can only load native code of its own bitness.
        /// </summary>
        public static void InitializeMyDll()
        {
          try{
            if (IntPtr.Size == 8) 
            {
              myDll = LoadWin32Library ("Crp64DLL.dll");
            }
            else
            {
              myDll = LoadWin32Library ("crp32dll.dll");
            }
          }catch(ApplicationException ae)
          {
            // A load failure is shown in a message box and then rethrown, so the constructor that
            // triggered loading also fails; myDll stays zero and a later construction tries
            // loading again.
            MessageBox.Show(ae.Message, "There was an error during dll loading", 
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
            throw ae;
          }
        }

        /// <summary>
        /// Loads a library by name with no flags, so Windows applies its standard search order; a
        /// zero handle becomes an ApplicationException whose message carries the name and the value
        /// from Marshal.GetLastWin32Error.
        /// </summary>
        public static IntPtr LoadWin32Library(string dllFilePath)
        {
            IntPtr p = LoadLibraryEx(dllFilePath, IntPtr.Zero, 0);
            if (p == IntPtr.Zero)
            {
                int errorCode = Marshal.GetLastWin32Error();
                throw new ApplicationException(string.Format("There was an error during dll loading : {0}, error - {1}", dllFilePath, errorCode));
            }
            return p;
        }

        /// <summary>
        /// Loads the native library on first use, then fills every slot of the snapshot cache with
        /// a default record whose fields and name bytes are all zero.
        /// </summary>
        public BelnoRex()
        {
            if(myDll == IntPtr.Zero)
            {
              InitializeMyDll();
            }          

            for (int i = 0; i < ABS_MAX_USERS; i++)
            {
                _recFloating[i] = new FLS_REC();
            }
        }

        /// <summary>
        /// Each underscore binding resolves its export on every call and invokes it with the
        /// arguments unchanged. If the export is absent, GetProcAddress returns zero and
        /// GetDelegateForFunctionPointer throws ArgumentNullException, so no native code runs.
        /// </summary>
        public int _InitElsaLin(string strFilePath, string strMasterKey, string strUserKey, int nAllowFloppy, int nNetworkTimeout)
        {
            int functionReturnValue;

            // The export string is InitElsalin, with a lower-case l, which differs from the C#
            // method name; GetProcAddress would not find the other spelling.
            IntPtr ptrInitElsaLin = GetProcAddress(myDll, "InitElsalin");
            InitElsaLinDelegate InitElsaLin = (InitElsaLinDelegate)Marshal.GetDelegateForFunctionPointer(ptrInitElsaLin, typeof(InitElsaLinDelegate));
            functionReturnValue = InitElsaLin(strFilePath, strMasterKey, strUserKey, nAllowFloppy, nNetworkTimeout);
            return functionReturnValue;
        }
        public int _CKChallenge(int nRandom1, int nRandom2)
        {
            IntPtr ptrCKChallenge = GetProcAddress(myDll, "CKChallenge");
            CKChallengeDelegate CKChallenge = (CKChallengeDelegate)Marshal.GetDelegateForFunctionPointer(ptrCKChallenge, typeof(CKChallengeDelegate));
            return CKChallenge(nRandom1, nRandom2);
        }
        /// <summary>
        /// Export name ElsalinVersion again uses a lower-case l; the public ElsaLinVersion stores
        /// the returned value as the last error code.
        /// </summary>
        public int _ElsaLinVersion()
        {
            IntPtr ptrElsaLinVersion = GetProcAddress(myDll, "ElsalinVersion");
            ElsaLinVersionDelegate ElsaLinVersion = (ElsaLinVersionDelegate)Marshal.GetDelegateForFunctionPointer(ptrElsaLinVersion, typeof(ElsaLinVersionDelegate));
            return ElsaLinVersion();
        }
        public int _DirectTransfer(string target)
        {
            IntPtr ptrDirectTransfer = GetProcAddress(myDll, "DirectTransfer");
            DirectTransferDelegate DirectTransfer = (DirectTransferDelegate)Marshal.GetDelegateForFunctionPointer(ptrDirectTransfer, typeof(DirectTransferDelegate));
            return DirectTransfer(target);
        }
        /// <summary>
        /// EndElsalin export, same lower-case spelling as InitElsalin; the delegate returns
        /// nothing, so the public EndElsaLin has no status to record.
        /// </summary>
        public void _EndElsaLin()
        {
            IntPtr ptrEndElsaLin = GetProcAddress(myDll, "EndElsalin");
            EndElsaLinDelegate EndElsaLin = (EndElsaLinDelegate)Marshal.GetDelegateForFunctionPointer(ptrEndElsaLin, typeof(EndElsaLinDelegate));
            EndElsaLin();
        }
        /// <summary>
        /// Binding for the ExplainErr export, which returns a string directly; the public
        /// ExplainErr goes through ExplainErr2 and its caller-supplied buffer instead of this
        /// binding.
        /// </summary>
        public string _ExplainErr(int nFunctionCode, int nErrorCode)
        {
            IntPtr ptrExplainErr = GetProcAddress(myDll, "ExplainErr");
            ExplainErrDelegate ExplainErr = (ExplainErrDelegate)Marshal.GetDelegateForFunctionPointer(ptrExplainErr, typeof(ExplainErrDelegate));
            return ExplainErr(nFunctionCode, nErrorCode);
        }
        /// <summary>
        /// The native side writes message text into the StringBuilder, whose capacity sets how many
        /// characters it may write; the public ExplainErr2 supplies 1000.
        /// </summary>
        public void _ExplainErr2(int nFunctionCode, int nErrorCode, StringBuilder message)
        {
            IntPtr ptrExplainErr2 = GetProcAddress(myDll, "ExplainErr2");
            ExplainErr2Delegate ExplainErr2 = (ExplainErr2Delegate)Marshal.GetDelegateForFunctionPointer(ptrExplainErr2, typeof(ExplainErr2Delegate));
            ExplainErr2(nFunctionCode, nErrorCode, message);
        }
        /// <summary>
        /// which takes a CKWhichEnum value: 1 for license type, 2 for number allowed, 3 for number
        /// used.
        /// </summary>
        public int _Get1RestInfo(int which)
        {
            IntPtr ptrGet1RestInfo = GetProcAddress(myDll, "Get1RestInfo");
            Get1RestInfoDelegate Get1RestInfo = (Get1RestInfoDelegate)Marshal.GetDelegateForFunctionPointer(ptrGet1RestInfo, typeof(Get1RestInfoDelegate));
            return Get1RestInfo(which);
        }
        /// <summary>
        /// level is passed by reference, so the native side can return a level through it while the
        /// return value carries the status.
        /// </summary>
        public int _GetAuthorization(ref int level, int decrement)
        {
            IntPtr ptrGetAuthorization = GetProcAddress(myDll, "GetAuthorization");
            GetAuthorizationDelegate GetAuthorization = (GetAuthorizationDelegate)Marshal.GetDelegateForFunctionPointer(ptrGetAuthorization, typeof(GetAuthorizationDelegate));
            return GetAuthorization(ref level, decrement);
        }
        public int _GetAuthorization2(int decrement)
        {
            IntPtr ptrGetAuthorization2 = GetProcAddress(myDll, "GetAuthorization2");
            GetAuthorization2Delegate GetAuthorization2 = (GetAuthorization2Delegate)Marshal.GetDelegateForFunctionPointer(ptrGetAuthorization2, typeof(GetAuthorization2Delegate));
            return GetAuthorization2(decrement);
        }
        /// <summary>
        /// buf must point to unmanaged memory of MAX_CUSTOMBYTELEN bytes for the native side to
        /// fill; GetCustomInfoBytes allocates, zeroes and frees that memory around this call.
        /// </summary>
        public int _GetCustomInfoBytes(IntPtr buf)
        {
            IntPtr ptrGetCustomInfoBytes = GetProcAddress(myDll, "GetCustomInfoBytes");
            GetCustomInfoBytesDelegate GetCustomInfoBytes = (GetCustomInfoBytesDelegate)Marshal.GetDelegateForFunctionPointer(ptrGetCustomInfoBytes, typeof(GetCustomInfoBytesDelegate));
            return GetCustomInfoBytes(buf);
        }
        public int _GetLevel(int numDefineOpts)
        {
            IntPtr ptrGetLevel = GetProcAddress(myDll, "GetLevel");
            GetLevelDelegate GetLevel = (GetLevelDelegate)Marshal.GetDelegateForFunctionPointer(ptrGetLevel, typeof(GetLevelDelegate));
            return GetLevel(numDefineOpts);
        }
        public int _GetNetHandle()
        {
            IntPtr ptrGetNetHandle = GetProcAddress(myDll, "GetNetHandle");
            GetNetHandleDelegate GetNetHandle = (GetNetHandleDelegate)Marshal.GetDelegateForFunctionPointer(ptrGetNetHandle, typeof(GetNetHandleDelegate));
            return GetNetHandle();
        }
        public int _GetNumCopies()
        {
            IntPtr ptrGetNumCopies = GetProcAddress(myDll, "GetNumCopies");
            GetNumCopiesDelegate GetNumCopies = (GetNumCopiesDelegate)Marshal.GetDelegateForFunctionPointer(ptrGetNumCopies, typeof(GetNumCopiesDelegate));
            return GetNumCopies();
        }
        public int _GetNumMultiUsers()
        {
            IntPtr ptrGetNumMultiUsers = GetProcAddress(myDll, "GetNumMultiUsers");
            GetNumMultiUsersDelegate GetNumMultiUsers = (GetNumMultiUsersDelegate)Marshal.GetDelegateForFunctionPointer(ptrGetNumMultiUsers, typeof(GetNumMultiUsersDelegate));
            return GetNumMultiUsers();
        }
        /// <summary>
        /// Result follows CKOptionErrorEnum: 1 for on, 0 for off, -1 for unauthorized.
        /// </summary>
        public int _GetOption(int numDefineOpts, int optnum)
        {
            IntPtr ptrGetOption = GetProcAddress(myDll, "GetOption");
            GetOptionDelegate GetOption = (GetOptionDelegate)Marshal.GetDelegateForFunctionPointer(ptrGetOption, typeof(GetOptionDelegate));
            return GetOption(numDefineOpts, optnum);
        }
        /// <summary>
        /// All four outputs come back by reference; start_date is a 64-bit ulong, so the native
        /// side writes 8 bytes there.
        /// </summary>
        public int _GetRestrictionInfo(ref int authopt, ref ulong start_date, ref int num_allowed, ref int num_used)
        {
            IntPtr ptrGetRestrictionInfo = GetProcAddress(myDll, "GetRestrictionInfo");
            GetRestrictionInfoDelegate GetRestrictionInfo = (GetRestrictionInfoDelegate)Marshal.GetDelegateForFunctionPointer(ptrGetRestrictionInfo, typeof(GetRestrictionInfoDelegate));
            return GetRestrictionInfo(ref authopt, ref start_date, ref num_allowed, ref num_used);
        }
        /// <summary>
        /// The site code is written into the caller's buffer, whose capacity limits its length;
        /// GetSiteCode passes a 1000-character buffer.
        /// </summary>
        public int _GetSiteCode(StringBuilder site_code)
        {
            IntPtr ptrGetSiteCode = GetProcAddress(myDll, "GetSiteCode");
            GetSiteCodeDelegate GetSiteCode = (GetSiteCodeDelegate)Marshal.GetDelegateForFunctionPointer(ptrGetSiteCode, typeof(GetSiteCodeDelegate));
            return GetSiteCode(site_code);
        }
        /// <summary>
        /// Binding for a GetSiteCode2 export that returns the text directly; the public
        /// GetSiteCode2 does not use it and goes through the buffer-based GetSiteCode.
        /// </summary>
        public string _GetSiteCode2()
        {
            IntPtr ptrGetSiteCode2 = GetProcAddress(myDll, "GetSiteCode2");
            GetSiteCode2Delegate GetSiteCode2 = (GetSiteCode2Delegate)Marshal.GetDelegateForFunctionPointer(ptrGetSiteCode2, typeof(GetSiteCode2Delegate));
            return GetSiteCode2();
        }
        public int _GetUSBKeyDrive(StringBuilder USBDrive)
        {
            IntPtr ptrGetUSBKeyDrive = GetProcAddress(myDll, "GetUSBKeyDrive");
            GetUSBKeyDriveDelegate GetUSBKeyDrive = (GetUSBKeyDriveDelegate)Marshal.GetDelegateForFunctionPointer(ptrGetUSBKeyDrive, typeof(GetUSBKeyDriveDelegate));
            return GetUSBKeyDrive(USBDrive);
        }
        /// <summary>
        /// The native side writes a confirmation code into confirmCode; both public KillLicense
        /// overloads supply a 1000-character buffer.
        /// </summary>
        public int _KillLicense(StringBuilder confirmCode)
        {
            IntPtr ptrKillLicense = GetProcAddress(myDll, "KillLicense");
            KillLicenseDelegate KillLicense = (KillLicenseDelegate)Marshal.GetDelegateForFunctionPointer(ptrKillLicense, typeof(KillLicenseDelegate));
            return KillLicense(confirmCode);
        }
        public int _ReadyToTry(int authlevel, int numDays)
        {
            IntPtr ptrReadyToTry = GetProcAddress(myDll, "ReadyToTry");
            ReadyToTryDelegate ReadyToTry = (ReadyToTryDelegate)Marshal.GetDelegateForFunctionPointer(ptrReadyToTry, typeof(ReadyToTryDelegate));
            return ReadyToTry(authlevel, numDays);
        }
        public int _ReadyToTryDays(int authlevel, int numDays, int version, int copies)
        {
            IntPtr ptrReadyToTryDays = GetProcAddress(myDll, "ReadyToTryDays");
            ReadyToTryDaysDelegate ReadyToTryDays = (ReadyToTryDaysDelegate)Marshal.GetDelegateForFunctionPointer(ptrReadyToTryDays, typeof(ReadyToTryDaysDelegate));
            return ReadyToTryDays(authlevel, numDays, version, copies);
        }
        /// <summary>
        /// Same four-int shape as ReadyToTryDays; the public ReadyToTryRuns passes its run count in
        /// the slot named numDays.
        /// </summary>
        public int _ReadyToTryRuns(int authlevel, int numDays, int version, int copies)
        {
            IntPtr ptrReadyToTryRuns = GetProcAddress(myDll, "ReadyToTryRuns");
            ReadyToTryRunsDelegate ReadyToTryRuns = (ReadyToTryRunsDelegate)Marshal.GetDelegateForFunctionPointer(ptrReadyToTryRuns, typeof(ReadyToTryRunsDelegate));
            return ReadyToTryRuns(authlevel, numDays, version, copies);
        }
        public int _RegisterTransfer(string target)
        {
            IntPtr ptrRegisterTransfer = GetProcAddress(myDll, "RegisterTransfer");
            RegisterTransferDelegate RegisterTransfer = (RegisterTransferDelegate)Marshal.GetDelegateForFunctionPointer(ptrRegisterTransfer, typeof(RegisterTransferDelegate));
            return RegisterTransfer(target);
        }
        public int _SaveSiteKey(string sitekey)
        {
            IntPtr ptrSaveSiteKey = GetProcAddress(myDll, "SaveSiteKey");
            SaveSiteKeyDelegate SaveSiteKey = (SaveSiteKeyDelegate)Marshal.GetDelegateForFunctionPointer(ptrSaveSiteKey, typeof(SaveSiteKeyDelegate));
            return SaveSiteKey(sitekey);
        }
        /// <summary>
        /// buf must point to MAX_CUSTOMBYTELEN bytes already filled with the data to store;
        /// SetCustomInfoBytes builds and frees that block.
        /// </summary>
        public int _SetCustomInfoBytes(IntPtr buf)
        {
            IntPtr ptrSetCustomInfoBytes = GetProcAddress(myDll, "SetCustomInfoBytes");
            SetCustomInfoBytesDelegate SetCustomInfoBytes = (SetCustomInfoBytesDelegate)Marshal.GetDelegateForFunctionPointer(ptrSetCustomInfoBytes, typeof(SetCustomInfoBytesDelegate));
            return SetCustomInfoBytes(buf);
        }
        public void _SetNetHandle(int net_handle)
        {
            IntPtr ptrSetNetHandle = GetProcAddress(myDll, "SetNetHandle");
            SetNetHandleDelegate SetNetHandle = (SetNetHandleDelegate)Marshal.GetDelegateForFunctionPointer(ptrSetNetHandle, typeof(SetNetHandleDelegate));
            SetNetHandle(net_handle);
        }
        public int _TransferIn(string target)
        {
            IntPtr ptrTransferIn = GetProcAddress(myDll, "TransferIn");
            TransferInDelegate TransferIn = (TransferInDelegate)Marshal.GetDelegateForFunctionPointer(ptrTransferIn, typeof(TransferInDelegate));
            return TransferIn(target);
        }
        public int _TransferOut(string target)
        {
            IntPtr ptrTransferOut = GetProcAddress(myDll, "TransferOut");
            TransferOutDelegate TransferOut = (TransferOutDelegate)Marshal.GetDelegateForFunctionPointer(ptrTransferOut, typeof(TransferOutDelegate));
            return TransferOut(target);
        }
        public int _CKChallenge32(int random1, int random2)
        {
            IntPtr ptrCKChallenge32 = GetProcAddress(myDll, "CKChallenge32");
            CKChallenge32Delegate CKChallenge32 = (CKChallenge32Delegate)Marshal.GetDelegateForFunctionPointer(ptrCKChallenge32, typeof(CKChallenge32Delegate));
            return CKChallenge32(random1, random2);
        }        
        public int _AcquireLicense(string licensePath)
        {
            IntPtr ptrAcquireLicense = GetProcAddress(myDll, "AcquireLicense");
            AcquireLicenseDelegate AcquireLicense = (AcquireLicenseDelegate)Marshal.GetDelegateForFunctionPointer(ptrAcquireLicense, typeof(AcquireLicenseDelegate));
            return AcquireLicense(licensePath);
        }
        
        public int _IsEasyLicense()
        {
            IntPtr ptrIsEasyLicense = GetProcAddress(myDll, "IsEasyLicense");
            IsEasyLicenseDelegate IsEasyLicense = (IsEasyLicenseDelegate)Marshal.GetDelegateForFunctionPointer(ptrIsEasyLicense, typeof(IsEasyLicenseDelegate));
            return IsEasyLicense();
        }
        
        /// <summary>
        /// Returns the path text the native side produces for licensePath, converted to a managed
        /// string by the marshaler.
        /// </summary>
        public string _CKResolveVistaPath(string licensePath)
        {           
            IntPtr ptrCKResolveVistaPath = GetProcAddress(myDll, "CKResolveVistaPath");
            CKResolveVistaPathDelegate CKResolveVistaPath = (CKResolveVistaPathDelegate)Marshal.GetDelegateForFunctionPointer(ptrCKResolveVistaPath, typeof(CKResolveVistaPathDelegate));
            string resolvedstr = CKResolveVistaPath(licensePath);
            return resolvedstr;
        }        
        
        public int _SetModuleNum(int moduleNumber)
        {           
            IntPtr ptrSetModuleNum = GetProcAddress(myDll, "SetModuleNum");
            SetModuleNumDelegate SetModuleNum = (SetModuleNumDelegate)Marshal.GetDelegateForFunctionPointer(ptrSetModuleNum, typeof(SetModuleNumDelegate));
            return SetModuleNum(moduleNumber);
        }
        
        /// <summary>
        /// StringSize travels by reference with the buffer; the public GetLicenseFileString starts
        /// it at 0 and never reads the value that comes back.
        /// </summary>
        public int _GetLicenseFileString(string Section,string KeyName,StringBuilder LicenseFileString,ref int StringSize)
        {
            IntPtr ptrGetLicenseFileString = GetProcAddress(myDll, "GetLicenseFileString");
            GetLicenseFileStringDelegate GetLicenseFileString = (GetLicenseFileStringDelegate)Marshal.GetDelegateForFunctionPointer(ptrGetLicenseFileString, typeof(GetLicenseFileStringDelegate));
            return GetLicenseFileString(Section, KeyName, LicenseFileString, ref StringSize);
        }
        
        public int _CheckOutModule(int ModuleNumber)
        {
            IntPtr ptrCheckOutModule = GetProcAddress(myDll, "CheckOutModule");
            CheckOutModuleDelegate CheckOutModule = (CheckOutModuleDelegate)Marshal.GetDelegateForFunctionPointer(ptrCheckOutModule, typeof(CheckOutModuleDelegate));
            return CheckOutModule(ModuleNumber);
        }
        
        /// <summary>
        /// Takes a seat handle, or -1 (CHECKOUTINMODULE_ALL_MODULES) through the enum overload of
        /// CheckInModule.
        /// </summary>
        public int _CheckInModule(int SeatHandle)
        {
            IntPtr ptrCheckInModule = GetProcAddress(myDll, "CheckInModule");
            CheckInModuleDelegate CheckInModule = (CheckInModuleDelegate)Marshal.GetDelegateForFunctionPointer(ptrCheckInModule, typeof(CheckInModuleDelegate));
            return CheckInModule(SeatHandle);
        }
        
        /// <summary>
        /// bufSize is the byte size of buf and numEntries comes back by reference; each record in
        /// buf follows the 76-byte FLS_REC layout.
        /// </summary>
        public int _FloatingLicenseSnapshot(int bufSize,ref int numEntries,IntPtr buf)
        {
            IntPtr ptrFloatingLicenseSnapshot = GetProcAddress(myDll, "FloatingLicenseSnapshot");
            FloatingLicenseSnapshotDelegate FloatingLicenseSnapshot = (FloatingLicenseSnapshotDelegate)Marshal.GetDelegateForFunctionPointer(ptrFloatingLicenseSnapshot, typeof(FloatingLicenseSnapshotDelegate));
            return FloatingLicenseSnapshot(bufSize,ref numEntries, buf);
        }
        
        /// <summary>
        /// The native side formats cktime into stringbuf; the public CKTimeString ignores the
        /// returned string and reads the buffer.
        /// </summary>
        public string _CKTimeString(StringBuilder stringbuf, int cktime)
        {
            IntPtr ptrCKTimeString = GetProcAddress(myDll, "CKTimeString");
            CKTimeStringDelegate CKTimeString = (CKTimeStringDelegate)Marshal.GetDelegateForFunctionPointer(ptrCKTimeString, typeof(CKTimeStringDelegate));
            return CKTimeString(stringbuf, cktime);
        }

        /// <summary>
        /// Three output buffers are filled by one call; GetDriveData passes 1000-character buffers
        /// and caches the three results.
        /// </summary>
        public int _GetDrivePermanentSerialData(StringBuilder model, StringBuilder serial, StringBuilder firmware)
        {
            IntPtr ptrGetDrivePermanentSerialData = GetProcAddress(myDll, "GetDrivePermanentSerialData");
            GetDrivePermanentSerialDataDelegate GetDrivePermanentSerialData = (GetDrivePermanentSerialDataDelegate)Marshal.GetDelegateForFunctionPointer(ptrGetDrivePermanentSerialData, typeof(GetDrivePermanentSerialDataDelegate));
            return GetDrivePermanentSerialData(model, serial, firmware);
        }

        [StructLayout(LayoutKind.Explicit)]
        private struct CustomByte
        {
            [FieldOffset(0)]
            public byte[] data;
        }
        
        /// <summary>
        /// Mirror of one 76-byte floating-user record: id at byte 0, update at 2, status at 6,
        /// starttime at 8, 16 user-name bytes at 12, 16 computer-name bytes at 28 and 32 spare
        /// bytes at 44 to 75. Explicit offsets are needed because update starts at byte 2, where
        /// sequential layout would pad it to 4.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct FLS_REC
        {
            [FieldOffset(0)]
            public short id;
            /// <summary>
            /// update sits at offset 2 with no padding; shifting this or any later offset would
            /// misread every field after it when PtrToStructure reads the snapshot buffer.
            /// </summary>
            [FieldOffset(2)]
            public int update;
            [FieldOffset(6)]
            public short status;
            [FieldOffset(8)]
            public int starttime;
            /// <summary>
            /// Each text byte is its own field so the text lies inline at fixed offsets; an array
            /// field would be a reference, not inline bytes. GetUserName and PutUserName convert
            /// bytes 12 to 27 to and from text.
            /// </summary>
            [FieldOffset(12)]
            public byte userName1;
	        [FieldOffset(13)]
            public byte userName2;
	        [FieldOffset(14)]
            public byte userName3;
	        [FieldOffset(15)]
            public byte userName4;
	        [FieldOffset(16)]
            public byte userName5;
	        [FieldOffset(17)]
            public byte userName6;
	        [FieldOffset(18)]
            public byte userName7;
	        [FieldOffset(19)]
            public byte userName8;
	        [FieldOffset(20)]
            public byte userName9;
	        [FieldOffset(21)]
            public byte userName10;
	        [FieldOffset(22)]
            public byte userName11;
	        [FieldOffset(23)]
            public byte userName12;
	        [FieldOffset(24)]
            public byte userName13;
	        [FieldOffset(25)]
            public byte userName14;
	        [FieldOffset(26)]
            public byte userName15;
	        [FieldOffset(27)]
            public byte userName16;
	        /// <summary>
	        /// Computer-name bytes occupy offsets 28 to 43, read and written through
	        /// GetComputerName and PutComputerName.
	        /// </summary>
	        [FieldOffset(28)]
            public byte computerName1;
	        [FieldOffset(29)]
            public byte computerName2;
	        [FieldOffset(30)]
            public byte computerName3;
	        [FieldOffset(31)]
            public byte computerName4;
	        [FieldOffset(32)]
            public byte computerName5;
	        [FieldOffset(33)]
            public byte computerName6;
	        [FieldOffset(34)]
            public byte computerName7;
	        [FieldOffset(35)]
            public byte computerName8;
	        [FieldOffset(36)]
            public byte computerName9;
	        [FieldOffset(37)]
            public byte computerName10;
	        [FieldOffset(38)]
            public byte computerName11;
	        [FieldOffset(39)]
            public byte computerName12;
	        [FieldOffset(40)]
            public byte computerName13;
	        [FieldOffset(41)]
            public byte computerName14;
	        [FieldOffset(42)]
            public byte computerName15;
	        [FieldOffset(43)]
            public byte computerName16;
	        /// <summary>
	        /// Spare bytes occupy offsets 44 to 75, read and written as text through GetSpare and
	        /// PutSpare.
	        /// </summary>
	        [FieldOffset(44)]
            public byte spare1;
	        [FieldOffset(45)]
            public byte spare2;
	        [FieldOffset(46)]
            public byte spare3;
	        [FieldOffset(47)]
            public byte spare4;
	        [FieldOffset(48)]
            public byte spare5;
	        [FieldOffset(49)]
            public byte spare6;
	        [FieldOffset(50)]
            public byte spare7;
	        [FieldOffset(51)]
            public byte spare8;
	        [FieldOffset(52)]
            public byte spare9;
	        [FieldOffset(53)]
            public byte spare10;
	        [FieldOffset(54)]
            public byte spare11;
	        [FieldOffset(55)]
            public byte spare12;
	        [FieldOffset(56)]
            public byte spare13;
	        [FieldOffset(57)]
            public byte spare14;
	        [FieldOffset(58)]
            public byte spare15;
	        [FieldOffset(59)]
            public byte spare16;
	        [FieldOffset(60)]
            public byte spare17;
	        [FieldOffset(61)]
            public byte spare18;
	        [FieldOffset(62)]
            public byte spare19;
	        [FieldOffset(63)]
            public byte spare20;
	        [FieldOffset(64)]
            public byte spare21;
	        [FieldOffset(65)]
            public byte spare22;
	        [FieldOffset(66)]
            public byte spare23;
	        [FieldOffset(67)]
            public byte spare24;
	        [FieldOffset(68)]
            public byte spare25;
	        [FieldOffset(69)]
            public byte spare26;
	        [FieldOffset(70)]
            public byte spare27;
	        [FieldOffset(71)]
            public byte spare28;
	        [FieldOffset(72)]
            public byte spare29;
	        [FieldOffset(73)]
            public byte spare30;
	        [FieldOffset(74)]
            public byte spare31;
	        [FieldOffset(75)]
            public byte spare32;

            /// <summary>
            /// Gathers the 16 user-name bytes, ends the text at the first zero byte and decodes
            /// UTF-8. Example: bytes 'A', 'B', 0 give length 2 and "AB"; if none of the 16 bytes is
            /// zero, all 16 are decoded.
            /// </summary>
            public string GetUserName()
            {
		        byte[] buf = new byte[17];
		        buf[0] = userName1;
		        buf[1] = userName2;
		        buf[2] = userName3;
		        buf[3] = userName4;
		        buf[4] = userName5;
		        buf[5] = userName6;
		        buf[6] = userName7;
		        buf[7] = userName8;
		        buf[8] = userName9;
		        buf[9] = userName10;
		        buf[10] = userName11;
		        buf[11] = userName12;
		        buf[12] = userName13;
		        buf[13] = userName14;
		        buf[14] = userName15;
		        buf[15] = userName16;
		        // The 17th element is never scanned; the loop below checks only the first 16
		        // bytes.
		        buf[16] = 0;

		        // A default of 16 covers a name that fills every byte with no zero terminator, so
		        // the loop finds nothing and the whole field is used.
		        int length = 16;
                int i;
		        for(i = 0; i < 16; i++)
		        {
			        if(buf[i] == 0)
			        {
				        length = i;
				        break;
			        }
		        }

                byte[] strbuf = new byte[length];
		        for(i=0;i<length;i++)
		        {
			        strbuf[i] = buf[i];
		        }	
                return System.Text.Encoding.UTF8.GetString(strbuf);
            }

            /// <summary>
            /// Stores input as UTF-8, truncated to 16 bytes and zero-padded. The limit counts
            /// bytes, so a 20-letter ASCII name keeps its first 16 letters, and text with
            /// multi-byte characters keeps fewer characters. A 16-byte name gets no terminator,
            /// which GetUserName handles. A null input makes Encoding.GetBytes throw
            /// ArgumentNullException.
            /// </summary>
            public void PutUserName(string input)
            {            
		        byte[] buf = new byte[17];
                for(int i = 0; i<17; i++)
                {
                   buf[i] = 0;
                }
                byte[] original = System.Text.Encoding.UTF8.GetBytes(input);
                int maxlen = original.Length;
                if(original.Length > 16)
                {
                    maxlen = 16;
                }
                for(int i=0; i < maxlen; i++)
                {
                  buf[i] = original[i];
                }
                
		        // All 16 fields are assigned, so bytes left over from a longer earlier name are
		        // cleared to zero.
		        userName1 = buf[0];
		        userName2 = buf[1];
		        userName3 = buf[2];
		        userName4 = buf[3];
		        userName5 = buf[4];
		        userName6 = buf[5];
		        userName7 = buf[6];
		        userName8 = buf[7];
		        userName9 = buf[8];
		        userName10 = buf[9];
		        userName11 = buf[10];
		        userName12 = buf[11];
		        userName13 = buf[12];
		        userName14 = buf[13];
		        userName15 = buf[14];
		        userName16 = buf[15];
            }

            /// <summary>
            /// Same scan as GetUserName over the computer-name bytes at offsets 28 to 43: the text
            /// ends at the first zero byte, or uses all 16 bytes when none is zero.
            /// </summary>
            public string GetComputerName()
            {
		        byte[] buf = new byte[17];

		        buf[0] = computerName1;
		        buf[1] = computerName2;
		        buf[2] = computerName3;
		        buf[3] = computerName4;
		        buf[4] = computerName5;
		        buf[5] = computerName6;
		        buf[6] = computerName7;
		        buf[7] = computerName8;
		        buf[8] = computerName9;
		        buf[9] = computerName10;
		        buf[10] = computerName11;
		        buf[11] = computerName12;
		        buf[12] = computerName13;
		        buf[13] = computerName14;
		        buf[14] = computerName15;
		        buf[15] = computerName16;		

		        buf[16] = 0;

		        int length = 16;
                int i;
		        for(i = 0; i < 16; i++)
		        {
			        if (buf[i] == 0)
			        {
				        length = i;
				        break;
			        }
		        }
		        byte[] strbuf = new byte[length];
		        for(i=0;i<length;i++)
		        {
			        strbuf[i] = buf[i];
		        }	
                return System.Text.Encoding.UTF8.GetString(strbuf);
            }

            /// <summary>
            /// Same rules as PutUserName: UTF-8 bytes truncated to 16 and zero-padded, and all 16
            /// fields are rewritten.
            /// </summary>
            public void PutComputerName(string input)
            {            
		        byte[] buf = new byte[17];
                for(int i = 0; i<17; i++)
                {
                   buf[i] = 0;
                }
                byte[] original = System.Text.Encoding.UTF8.GetBytes(input);
                int maxlen = original.Length;
                if(original.Length > 16)
                {
                    maxlen = 16;
                }
                for(int i=0; i < maxlen; i++)
                {
                  buf[i] = original[i];
                }                

		        computerName1 = buf[0];
		        computerName2 = buf[1];
		        computerName3 = buf[2];
		        computerName4 = buf[3];
		        computerName5 = buf[4];
		        computerName6 = buf[5];
		        computerName7 = buf[6];
		        computerName8 = buf[7];
		        computerName9 = buf[8];
		        computerName10 = buf[9];
		        computerName11 = buf[10];
		        computerName12 = buf[11];
		        computerName13 = buf[12];
		        computerName14 = buf[13];
		        computerName15 = buf[14];
		        computerName16 = buf[15];
            }
            
            /// <summary>
            /// Same scan over the 32 spare bytes: the text ends at the first zero byte, or all 32
            /// bytes are decoded when none is zero.
            /// </summary>
            public string GetSpare()
            {
		        byte[] buf = new byte[33];

		        buf[0] = spare1;
		        buf[1] = spare2;
		        buf[2] = spare3;
		        buf[3] = spare4;
		        buf[4] = spare5;
		        buf[5] = spare6;
		        buf[6] = spare7;
		        buf[7] = spare8;
		        buf[8] = spare9;
		        buf[9] = spare10;
		        buf[10] = spare11;
		        buf[11] = spare12;
		        buf[12] = spare13;
		        buf[13] = spare14;
		        buf[14] = spare15;
		        buf[15] = spare16;	
		        buf[16] = spare17;
		        buf[17] = spare18;
		        buf[18] = spare19;
		        buf[19] = spare20;
		        buf[20] = spare21;
		        buf[21] = spare22;
		        buf[22] = spare23;
		        buf[23] = spare24;
		        buf[24] = spare25;
		        buf[25] = spare26;
		        buf[26] = spare27;
		        buf[27] = spare28;
		        buf[28] = spare29;
		        buf[29] = spare30;
		        buf[30] = spare31;
		        buf[31] = spare32;

		        buf[32] = 0;

		        int length = 32;
                int i;
		        for(i = 0; i < 32; i++)
		        {
			        if (buf[i] == 0)
			        {
				        length = i;
				        break;
			        }
		        }
		        byte[] strbuf = new byte[length];
		        for(i=0;i<length;i++)
		        {
			        strbuf[i] = buf[i];
		        }	
                return System.Text.Encoding.UTF8.GetString(strbuf);
            }

            /// <summary>
            /// Stores up to 32 UTF-8 bytes of input in the spare area and zero-fills the rest; for
            /// example, a 40-byte input keeps its first 32 bytes with no terminator.
            /// </summary>
            public void PutSpare(string input)
            {            
		        byte[] buf = new byte[33];
                for(int i = 0; i<33; i++)
                {
                   buf[i] = 0;
                }
                byte[] original = System.Text.Encoding.UTF8.GetBytes(input);
                int maxlen = original.Length;
                if(original.Length > 32)
                {
                    maxlen = 32;
                }
                for(int i=0; i < maxlen; i++)
                {
                  buf[i] = original[i];
                }                
		        
                spare1 = buf[0];
		        spare2 = buf[1];
		        spare3 = buf[2];
		        spare4 = buf[3];
		        spare5 = buf[4];
		        spare6 = buf[5];
		        spare7 = buf[6];
		        spare8 = buf[7];
		        spare9 = buf[8];
		        spare10 = buf[9];
		        spare11 = buf[10];
		        spare12 = buf[11];
		        spare13 = buf[12];
		        spare14 = buf[13];
		        spare15 = buf[14];
		        spare16 = buf[15];
		        spare17 = buf[16];
		        spare18 = buf[17];
		        spare19 = buf[18];
		        spare20 = buf[19];
		        spare21 = buf[20];
		        spare22 = buf[21];
		        spare23 = buf[22];
		        spare24 = buf[23];
		        spare25 = buf[24];
		        spare26 = buf[25];
		        spare27 = buf[26];
		        spare28 = buf[27];
		        spare29 = buf[28];
		        spare30 = buf[29];
		        spare31 = buf[30];
		        spare32 = buf[31];
            }
        }
        
        /// <summary>
        /// Authorization result codes: 0 is success and each failure has its own negative value
        /// from -1 to -22.
        /// </summary>
        public enum CKAuthErrorEnum
        {
            CKAuthOk,
            CKAuthInitFail = -1,
            CKAuthDisallowFloppy = -2,
            CKAuthBadPath = -3,
            CKAuthNotPresent = -4,
            CKAuthDifferent = -5,
            CKAuthBadMasterKey = -6,
            CKAuthSiteKeyCRC = -7,
            CKAuthTimeTooEarly = -8,
            CKAuthTimeSetBack = -9,
            CKAuthTimeRunOut = -10,
            CKAuthRunsRestricted = -11,
            CKAuthNotEnoughRuns = -12,
            CKAuthMissingRstFile = -13,
            CKAuthRstBadCRC = -14,
            CKAuthRstBadLocation = -15,
            CKAuthEntryCheckFail = -16,
            CKAuthNetTableFileFail = -17,
            CKAuthNetMaxExceeded = -18,
            CKAuthNetworkNotAllowed = -19,
            CKAuthRstFileWriteProtect = -20,
            CKAuthTimeClockTampering = -21,
            CKAuthKeyBadLocation = -22
        };
        /// <summary>
        /// Site-code results; the only failure listed is -1.
        /// </summary>
        public enum CKSiteCodeErrorEnum
        {
            CKSiteCodeOk,
            CKSiteCodeCannotAccessHardDisk = -1
        };
        public enum CKSaveSiteKeyErrorEnum
        {
            CKSaveSiteKeyOk,
            CKSaveSiteKeyUnauthorized = -1,
            CKSaveSiteKeyCannotOpenFile = -2,
            CKSaveSiteKeyCannotFindMemory = -3,
            CKSaveSiteKeyCannotWriteFile = -4
        };
        public enum CKRegisterErrorEnum
        {
            CKRegisterOk, 
            CKRegisterThisAlreadyAuthorized = -1,
            CKRegisterCouldNotOpenTargetRegFile = -2,
            CKRegisterTargetAlreadyRegistered = -3,
            CKRegisterSourceAlreadyRegistered = -4,
            CKRegisterCannotOpenRegFile = -5,
            CKRegisterCannotWriteRegFile = -6
        };
        public enum CKOutErrorEnum
        {
            CKOutOk, 
            CKOutThisNotAuthorized = -1,
            CKOutRegFileNotFound = -2,
            CKOutRegFileCRCFail = -3,
            CKOutDifferentApplication = -4,
            CKOutTargetAlreadyHasLicense = -5,
            CKOutSiteKeyFileNotFound = -6,
            CKOutCouldNotWriteSiteKeyFile = -7,
            CKOutRstKeyFileNotFound = -8,
            CKOutCouldNotWriteRstKeyFile = -9,
            CKOutCouldNotWriteRegKeyFile = -10,
            CKOutSourceWriteProtected = -11
        };
        public enum CKInErrorEnum
        {
            CKInOk,
            CKInThisAlreadyAuthorized = -1,
            CKInHardDiskRegFileNotFound = -2,
            CKInHardDiskRegFileCRCFail = -3,
            CKInRegFileNotFound = -4,
            CKInRegFileCRCFail = -5,
            CKInHardDiskRegFileMoved = -6,
            CKInRegFilesDontMatch = -7,
            CKInSourceHasNoLicense = -8,
            CKInSiteKeyFileNotFound = -9,
            CKInDifferentSiteKey = -10,
            CKInCouldNotWriteSiteKeyFile = -11,
            CKInRstKeyFileNotFound = -12,
            CKInDifferentRstFile = -13,
            CKInCouldNotWriteRstKeyFile = -14
        };
        public enum CKDirectErrorEnum
        {
            CKDirectOk, 
            CKDirectThisNotAuthorized = -1,
            CKDirectTargetAppNotFound = -2,
            CKDirectFloppyNotAllowed = -3,
            CKDirectSiteKeyFileNotFound = -4,
            CKDirectRstKeyFileNotFound = -5,
            CKDirectCouldNotWriteSiteKeyFile = -6,
            CKDirectSourceWriteProtected = -7,
            CKDirectSourceSameAsTarget = -8,
            CKDirectTargetHasLicense = -9
        };
        /// <summary>
        /// Result codes for InitElsaLin; -10 is a named code for a repeated initialization call.
        /// </summary>
        public enum CKInitErrorEnum
        {
            CKInitOk,
            CKInitFileNotFound = -1,
            CKInitMasterKeyCRCFail = -2,
            CKInitBadProductName = -3,
            CKInitKeyfileCreationFail = -4,
            CKInitNetworkNotPurchased = -5,
            CKInitNTNotPurchased = -6,
            CKInitNT32BitNotPurchased = -7,
            CKInitWin95NotPurchased = -8,
            CKInitWin32SNotPurchased = -9,
            CKInitMultipleCallToInit = -10,
            CKInitThunkLibNotFound = -11,
            CKInitThunk32Corrupt = -12,
            CKInitThunk16Corrupt = -13,
            CKInit32Corrupt = -14,
            CKInitThunk32Version = -15,
            CKInitThunk16Version = -16,
            CKInitThunk32Tampered = -17,
            CKInitThunk16Tampered = -18,
            CKInitThunk32Unknown = -19,
            CKInitThunk16Unknown = -20,
            CKInitPreV6MasterKey = -21
        };
        /// <summary>
        /// Result codes for KillLicense, which the string-returning overload leaves available only
        /// through GetLastErrorCode.
        /// </summary>
        public enum CKKillErrorEnum
        {
            CKKillOk = 0,
            CKKillElsaLinNotInitialized = -1,
            CKKillElsaLinNotAuthorized = -2,
            CKKillLicenseWriteProtected = -3
        };
        public enum CKAcquireErrorEnum
        {
            CKAcquireOk,
            CKAcquireSourceNotAuthorized = -1,
            CKAcquireTargetAppNotFound = -2,
            CKAcquireFloppyNotAllowed = -3,
            CKAcquireSiteKeyFileNotFound = -4,
            CKAcquireRstKeyFileNotFound = -5,
            CKAcquireCouldNotWriteSiteKeyFile = -6,
            CKAcquireTargetWriteProtected = -7,
            CKAcquireSourceSameAsTarget = -8,
            CKAcquireThisIsAuthorized = -9,
            CKAcquireLicenseSourceNotFound = -10,
            CKAcquireCouldNotInitializeSource = -11
        };
        /// <summary>
        /// Result codes shared by the ReadyToTry, ReadyToTryDays and ReadyToTryRuns calls.
        /// </summary>
        public enum CKTryErrorEnum
        {
           CKTryOk = 0,
           CKTryCouldNotGetSiteCode = -1,
           CKTryCouldNotGetSiteKey = -2,
           CKTryCouldNotSaveSiteKey = -3,
           CKTryReserved4 = -4,
           CKTryBadDOS = -5,
           CKTryBadTrueName = -6,
           CKTryNoRedirect = -7,
           CKTryNoDPB = -8,
           CKTryNoMem = -9,
           CKTryCantGetCluster = -10,
           CKTryBadStat = -11,
           CKTryNoRoom = -12,
           CKTryBadSectorRead = -13,
           CKTryBadSectorWrite = -14,
           CKTryFileSearch = -15,
           CKTryFileAccess = -16,
           CKTryFileNotFound = -17,
           CKTryFileOpen = -18,
           CKTryDoneThis = -19,
           CKTryNoSig = -20,
           CKTryNoListFile = -21,
           CKTryCantFindDrive = -22,
           CKTryNoGoodPuts = -23,
           CKTryNoRealDrive = -24,
           CKTry32BitFileAccess = -25,
           CKTryCloseAllFiles = -26,
           CKTryMaxRTTReqExceeded = -27
        };
        /// <summary>
        /// Snapshot results; FloatingLicenseTakeSnapshot always offers room for 127 records, the
        /// size that -4 BufferTooSmall refers to.
        /// </summary>
        public enum CKFloatSnapErrorEnum
        {
            CKFloatSnapOk = 0,
            CKFloatSnapNoNetworkLicense = -1,
            CKFloatSnapNetworkTableNotFound = -2,
            CKFloatSnapCouldNotOpenUserTableFile = -3,
            CKFloatSnapBufferTooSmall = -4
        };
        public enum CKCustomBytesErrorEnum
        {
            CKCustomBytesOk = 0,
            CKCustomBytesCannotFind = -1,
            CKCustomBytesCannotOpen = -2,
            CKCustomBytesCrcError = -3,
            CKCustomBytesMoved = -4,
            CKCustomBytesCorrupted = -5
        };
        /// <summary>
        /// Values GetOption returns: 1 for on, 0 for off, -1 for unauthorized. Unlike most enums
        /// here, a positive value is a valid answer rather than an error.
        /// </summary>
        public enum CKOptionErrorEnum
        {
            CKOptionOn = 1,
            CKOptionOff = 0,
            CKOptionUnauthorized = -1
        };
        
        /// <summary>
        /// General codes occupy -100 to -112, apart from the small negative per-call ranges near
        /// zero.
        /// </summary>
        public enum CKGeneralErrorEnum
        {
            CKGeneralFileInfoFail = -100,
            CKGeneralNetworkDisconnected = -101,
            CKGeneralNetworkNoCKServe = -102,
            CKGeneralNetworkBadReply = -103,
            CKGeneralInitNotSucceeded = -104,
            CKGeneralThunkFailure = -105,
            CKGeneralBadThunk = -106,
            CKGeneralNoMemory = -107,
            CKGeneralOldThunk = -108,
            CKGeneralThunkBlocked = -109,
            CKGeneralNetworkBadCrc = -110,
            CKGeneralInitNotCalled = -111,
            CKGeneralEasyLicNotAllowed = -112
        }
        
        /// <summary>
        /// Restriction kinds numbered 0 for none, 1 for time and 2 for runs, as the trailing
        /// comments give.
        /// </summary>
        public enum CKRestrictionTypeEnum
        {
            CKRestrictionTypeNone, // = 0
            CKRestrictionTypeTime,    // = 1
            CKRestrictionTypeRuns     // = 2
        }
    
        /// <summary>
        /// Category codes stored in _nLastFunctionCode and passed to ExplainErr2 as its first
        /// argument. 999 marks the wrapper's own null-argument and bad-record codes, and it is also
        /// the category recorded for the custom-bytes calls and IsEasyLicense.
        /// </summary>
        public enum CKExplainEnum
        {
            CKAuthError = 1,
            CKSiteCodeError = 2,
            CKSaveSiteKeyError = 3,
            CKRegisterTransferError = 4,
            CKTransferOutError = 5,
            CKTransferInError = 6,
            CKDirectTransferError = 7,
            CKInitializeError = 8,
            CKReadyToTryError = 9,
            CKKillLicenseError = 10,
            CKAcquireError = 11,
            CKHardDriveError = 12,
            CKFloatSnapError = 13,
            CKElsaLinCOMInternal = 999
        };
        /// <summary>
        /// Result codes for GetDriveData, recorded under the CKHardDriveError category.
        /// </summary>
        public enum CKHardErrorEnum
        {
            CKHardOk,
            CKHardMultipleScsi = -1,
            CKHardFailure = -2,
            CKHardBlankSerial = -3,
            CKHardNullSerial = -4,
            CKHardRepeatingSerial = -5,
            CKHardNonStandardSerial = -6,
            CKHardDriveNotSupported = -7,
            CKHardCallFailure = -8,
            CKHardRemovableDrive = -9,
            CKHardVxdError = -10,
            CKHardNoAspi = -11,
            CKHardScsiDrive = -12,
            CKHardUnsupportedOs = -13,
            CKHardKmdNotLoaded = -14,
            CKHardRing0Modified = -15,
            CKHard16BitWin9xNotSupported = -16,
            CKHardCodeStubbedOut = -17,
            CKHardOutdatedNtDriver = -18,
            CKHardUnknown = -19
        };
        /// <summary>
        /// Codes used inside this class, all -1000 or lower: -1001 comes from InitElsaLin on null
        /// arguments and -1002 from FloatingLicenseGetRecord on an out-of-range record.
        /// CKInternalUndef and CKInternalOk appear only as starting values that the native result
        /// then replaces.
        /// </summary>
        public enum CKInternalErrorEnum
        {
            CKInternalOk = -1000,
            CKInternalNullPointer = -1001,
            CKInternalFloatRecordNumber = -1002,
            CKInternalUndef = -1003,
            CKInternalMax = -1004
        };
        public enum CKKeyErrorEnum
        {
            CKKeyOk,
            CKKeyEntryCheckFail = -1,
            CKKeyEntryCRCFail = -2,
            CKKeyFileWriteFail = -3,
            CKKeyNoLicenseToAddTo = -4,
            CKKeyWrongAddOnType = -5
        };
        public enum CKCodeErrorEnum
        {
            CKCodeOk,
            CKCodeElsaLinNotInit = -1,
            CKCodeEntryFileOpenFail = -2
        };
        public enum CKGet1ErrorEnum
        {
            CKGet1Ok,
            CKGet1OutOfRange = -1
        };
        public enum CKRestrictionErrorEnum
        {
            CKRestrictionOk,
            CKRestrictionInvalid = -1
        };
        public enum CKCopiesErrorEnum
        {
            CKCopiesOk,
            CKCopiesElsaLinNotInitialized = -1
        };
        /// <summary>
        /// Name limits of 15 characters; the FLS_REC name fields hold 16 bytes.
        /// </summary>
        public enum CKMaxLengthEnum
        {
            CKMaxLenComputerName = 15,
            CKMaxLenUserName = 15
        };
        /// <summary>
        /// Values IsEasyLicense returns: 0 for not easy, 1 for easy.
        /// </summary>
        public enum CKEasyLicenseErrorEnum
        {
            CKIsNotEasy,
            CKIsEasy
        };
        /// <summary>
        /// Selectors for Get1RestInfo; the numbering starts at 1, not 0.
        /// </summary>
        public enum CKWhichEnum
        {
            CKWhichLicenseType = 1,
            CKWhichNumAllowed = 2,
            CKWhichNumUsed = 3
        };

        /// <summary>
        /// Delegate shapes matching the native exports. With no UnmanagedFunctionPointer attribute,
        /// the default Winapi calling convention and ANSI string marshaling apply, so any edit must
        /// keep each signature identical to the native one.
        /// </summary>
        public delegate int InitElsaLinDelegate(string strFilePath, string strMasterKey, string strUserKey, int nAllowFloppy, int nNetworkTimeout);
        public delegate int CKChallengeDelegate(int nRandom1, int nRandom2);
        public delegate int ElsaLinVersionDelegate();
        public delegate int DirectTransferDelegate(string target);
        public delegate void EndElsaLinDelegate();
        public delegate string ExplainErrDelegate(int nFunctionCode, int nErrorCode);
        public delegate void ExplainErr2Delegate(int nFunctionCode, int nErrorCode, StringBuilder message);
        public delegate int Get1RestInfoDelegate(int which);
        public delegate int GetAuthorizationDelegate(ref int level, int decrement);
        public delegate int GetAuthorization2Delegate(int decrement);
        public delegate int GetCustomInfoBytesDelegate(IntPtr buf);
        public delegate int GetLevelDelegate(int numDefineOpts);
        public delegate int GetNetHandleDelegate();
        public delegate int GetNumCopiesDelegate();
        public delegate int GetNumMultiUsersDelegate();
        public delegate int GetOptionDelegate(int numDefineOpts, int optnum);
        /// <summary>
        /// Every parameter is by reference; start_date is ulong, so the native side writes a 64-bit
        /// value there.
        /// </summary>
        public delegate int GetRestrictionInfoDelegate(ref int authopt, ref ulong start_date, ref int num_allowed, ref int  num_used);
        public delegate int GetSiteCodeDelegate(StringBuilder site_code);
        public delegate string GetSiteCode2Delegate();
        public delegate int GetUSBKeyDriveDelegate(StringBuilder USBDrive);
        public delegate int KillLicenseDelegate(StringBuilder confirmCode);
        public delegate int ReadyToTryDelegate(int authlevel, int numDays);
        public delegate int ReadyToTryDaysDelegate(int authlevel, int numDays, int version, int copies);
        public delegate int ReadyToTryRunsDelegate(int authlevel, int numDays, int version, int copies);
        public delegate int RegisterTransferDelegate(string target);
        public delegate int SaveSiteKeyDelegate(string sitekey);
        public delegate int SetCustomInfoBytesDelegate(IntPtr buf);
        public delegate void SetNetHandleDelegate(int net_handle);
        public delegate int TransferInDelegate(string target);
        public delegate int TransferOutDelegate(string target);
        public delegate int CKChallenge32Delegate(int random1, int random2);        
        public delegate int AcquireLicenseDelegate(string licensePath);
        public delegate int IsEasyLicenseDelegate();
        public delegate string CKResolveVistaPathDelegate(string licensePath);
        public delegate int SetModuleNumDelegate(int moduleNumber);
        public delegate int GetLicenseFileStringDelegate(string Section,string KeyName,StringBuilder LicenseFileString,ref int StringSize);
        public delegate int CheckOutModuleDelegate(int ModuleNumber);
        public delegate int CheckInModuleDelegate(int SeatHandle);
        public delegate int FloatingLicenseSnapshotDelegate(int bufSize, ref int numEntries, IntPtr buf);
        public delegate string CKTimeStringDelegate(StringBuilder stringbuf, int cktime);
        public delegate int GetDrivePermanentSerialDataDelegate(StringBuilder model, StringBuilder serial, StringBuilder firmware);

        /// <summary>
        /// Checks that the three strings are non-null before calling native code; any null returns
        /// -1001 under category 999 with no native call. Example: a null strUserKey returns -1001
        /// and GetLastError explains that pair. The non-short-circuit &amp; still evaluates all
        /// three tests.
        /// </summary>
        public int InitElsaLin(string strFilePath, string strMasterKey, string strUserKey, int nAllowFloppy, int nNetworkTimeout)
        {
            int functionReturnValue = (int)CKInternalErrorEnum.CKInternalUndef;

            if ((strFilePath != null) & (strMasterKey != null) & (strUserKey != null))
            {
                // The category is set before the call so that, whatever the native result, the
                // recorded pair is CKInitializeError with that result.
                _nLastFunctionCode = CKExplainEnum.CKInitializeError;
                functionReturnValue = _InitElsaLin(strFilePath, strMasterKey, strUserKey, nAllowFloppy, nNetworkTimeout);
                _nLastErrorCode = functionReturnValue;
            }
            else
            {
                functionReturnValue = (int)CKInternalErrorEnum.CKInternalNullPointer;
                _nLastFunctionCode = CKExplainEnum.CKElsaLinCOMInternal;
                _nLastErrorCode = (int)CKInternalErrorEnum.CKInternalNullPointer;
            }
            return functionReturnValue;
        }
        /// <summary>
        /// Most wrappers below follow this pattern: record a category, call the binding, store the
        /// raw result as the last error code and return it unchanged.
        /// </summary>
        public int CKChallenge(int nRandom1, int nRandom2)
        {
            int functionReturnValue = (int)CKInternalErrorEnum.CKInternalUndef;
            _nLastFunctionCode = CKExplainEnum.CKAuthError;
            functionReturnValue = _CKChallenge(nRandom1, nRandom2);
            _nLastErrorCode = functionReturnValue;
            return functionReturnValue;
        }
        public int ElsaLinVersion()
        {
            int functionReturnValue = (int)CKInternalErrorEnum.CKInternalUndef;
            // The version value is stored as the last error code like any other result, under the
            // CKAuthError category.
            _nLastFunctionCode = CKExplainEnum.CKAuthError;
            functionReturnValue = _ElsaLinVersion();
            _nLastErrorCode = functionReturnValue;
            return functionReturnValue;
        }
        public int DirectTransfer(string strDirectory)
        {
            int functionReturnValue = (int)CKInternalErrorEnum.CKInternalUndef;
            _nLastFunctionCode = CKExplainEnum.CKDirectTransferError;
            functionReturnValue = _DirectTransfer(strDirectory);
            _nLastErrorCode = functionReturnValue;
            return functionReturnValue;
        }
        /// <summary>
        /// The native call returns nothing, so the recorded code is reset to 0 afterwards.
        /// </summary>
        public void EndElsaLin()
        {
            _nLastFunctionCode = CKExplainEnum.CKAuthError;
            _EndElsaLin();
            _nLastErrorCode = 0;
        }
        /// <summary>
        /// Produces text through ExplainErr2, which writes into strExplainErr2. It resets the
        /// recorded pair to CKAuthError and 0, so after one GetLastError the earlier failure is
        /// gone and a second GetLastError explains CKAuthError with code 0.
        /// </summary>
        public string ExplainErr(CKExplainEnum nFunctionCode, int nErrorCode)
        {
            _nLastFunctionCode = CKExplainEnum.CKAuthError;
            _nLastErrorCode = 0;
            this.ExplainErr2(nFunctionCode, nErrorCode, ref strExplainErr2);
            return strExplainErr2;
        }
        /// <summary>
        /// Allocates a 1000-character buffer for the native text and copies it into message; the
        /// recorded code ends as 0 because no status comes back.
        /// </summary>
        public void ExplainErr2(CKExplainEnum nFunctionCode, int nErrorCode, ref string message)
        {
            _nLastFunctionCode = CKExplainEnum.CKAuthError;
            StringBuilder messageSB = new StringBuilder("", 1000);
            _ExplainErr2((int)nFunctionCode, nErrorCode, messageSB);
            message = messageSB.ToString();
            _nLastErrorCode = 0;
        }
        public int Get1RestInfo(CKWhichEnum nWhich)
        {
            int functionReturnValue = (int)CKInternalErrorEnum.CKInternalUndef;
            _nLastFunctionCode = CKExplainEnum.CKAuthError;
            functionReturnValue = _Get1RestInfo((int)nWhich);
            _nLastErrorCode = functionReturnValue;
            return functionReturnValue;
        }
        /// <summary>
        /// nOptLevel is passed by reference straight to the native call, so whatever the native
        /// side writes there reaches the caller.
        /// </summary>
        public int GetAuthorization(ref int nOptLevel, int nDecrement)
        {
            int functionReturnValue = (int)CKInternalErrorEnum.CKInternalUndef;
            _nLastFunctionCode = CKExplainEnum.CKAuthError;
            functionReturnValue = _GetAuthorization(ref nOptLevel, nDecrement);
            _nLastErrorCode = functionReturnValue;
            return functionReturnValue;
        }
        public int GetAuthorization2(int nDecrement)
        {
            int functionReturnValue = (int)CKInternalErrorEnum.CKInternalUndef;
            _nLastFunctionCode = CKExplainEnum.CKAuthError;
            functionReturnValue = _GetAuthorization2(nDecrement);
            _nLastErrorCode = functionReturnValue;
            return functionReturnValue;
        }
        /// <summary>
        /// The starting value is overwritten by the native result before it is stored or returned.
        /// </summary>
        public int GetLevel(int nNumberOfOptions)
        {
            int functionReturnValue = (int)CKInternalErrorEnum.CKInternalOk;
            _nLastFunctionCode = CKExplainEnum.CKAuthError;
            functionReturnValue = _GetLevel(nNumberOfOptions);
            _nLastErrorCode = functionReturnValue;
            return functionReturnValue;
        }
        public int GetNetHandle()
        {
            int functionReturnValue = (int)CKInternalErrorEnum.CKInternalOk;
            _nLastFunctionCode = CKExplainEnum.CKAuthError;
            functionReturnValue = _GetNetHandle();
            _nLastErrorCode = functionReturnValue;
            return functionReturnValue;
        }
        public int GetNumCopies()
        {
            int functionReturnValue = (int)CKInternalErrorEnum.CKInternalUndef;
            _nLastFunctionCode = CKExplainEnum.CKAuthError;
            functionReturnValue = _GetNumCopies();
            _nLastErrorCode = functionReturnValue;
            return functionReturnValue;
        }
        public int GetNumMultiUsers()
        {
            int functionReturnValue = (int)CKInternalErrorEnum.CKInternalOk;
            _nLastFunctionCode = CKExplainEnum.CKAuthError;
            functionReturnValue = _GetNumMultiUsers();
            _nLastErrorCode = functionReturnValue;
            return functionReturnValue;
        }
        public int GetOption(int nNumberOfOptions, int nOptionNumber)
        {
            int functionReturnValue = (int)CKInternalErrorEnum.CKInternalUndef;
            _nLastFunctionCode = CKExplainEnum.CKAuthError;
            functionReturnValue = _GetOption(nNumberOfOptions, nOptionNumber);
            _nLastErrorCode = functionReturnValue;
            return functionReturnValue;
        }
        /// <summary>
        /// All four reference arguments pass straight through, so the caller sees the native side's
        /// writes while the return value is recorded as the last error.
        /// </summary>
        public int GetRestrictionInfo(ref int nAuthOpt, ref ulong nStartDate, ref int nNumberAllowed, ref int nNumberUsed)
        {
            int functionReturnValue = (int)CKInternalErrorEnum.CKInternalUndef;
            _nLastFunctionCode = CKExplainEnum.CKAuthError;
            functionReturnValue = _GetRestrictionInfo(ref nAuthOpt, ref nStartDate, ref nNumberAllowed, ref nNumberUsed);
            _nLastErrorCode = functionReturnValue;
            return functionReturnValue;
        }
        /// <summary>
        /// Keeps only the first character of the returned drive text plus ":\0". Example: a
        /// returned "E:\" becomes _strUSBDrive = "E:\0", three characters ending in a NUL
        /// character. Empty text leaves the previous value; the status is returned either way.
        /// </summary>
        public int GetUSBKeyDrive()
        {
            int functionReturnValue = (int)CKInternalErrorEnum.CKInternalUndef;
            StringBuilder USBDrive = new StringBuilder("", 1000);
   			// The category is CKAcquireError, so GetLastError explains a failure here under the
   			// acquire category.
   			_nLastFunctionCode = CKExplainEnum.CKAcquireError;
            functionReturnValue = _GetUSBKeyDrive(USBDrive);
            if(USBDrive.Length > 0){
				_strUSBDrive = USBDrive[0].ToString();
				_strUSBDrive += ":\0";
			}
			_nLastErrorCode = functionReturnValue;
			return functionReturnValue;
        }
        /// <summary>
        /// Copies the buffer text into strSiteCode even when the status is negative, so a caller
        /// must check the return value before trusting the text.
        /// </summary>
        public int GetSiteCode(ref string strSiteCode)
        {
            int functionReturnValue = (int)CKInternalErrorEnum.CKInternalUndef;
            _nLastFunctionCode = CKExplainEnum.CKSiteCodeError;
 			StringBuilder SiteCode = new StringBuilder("", 1000);
            functionReturnValue = _GetSiteCode(SiteCode);
            strSiteCode = SiteCode.ToString();
            _nLastErrorCode = functionReturnValue;
            return functionReturnValue;
        }
        /// <summary>
        /// Forwards to GetSiteCode, which overwrites the 0 set here with the native status; only
        /// the text is returned, so the status must be read with GetLastErrorCode.
        /// </summary>
        public string GetSiteCode2()
        {
            _nLastFunctionCode = CKExplainEnum.CKSiteCodeError;
            _nLastErrorCode = 0;
            GetSiteCode(ref strSiteCode2);
            return strSiteCode2;
        }
        /// <summary>
        /// Returns the status and passes the confirmation code out through strConfirmCode, copied
        /// from a 1000-character buffer.
        /// </summary>
        public int KillLicense(ref string strConfirmCode)
        {
            int functionReturnValue = (int)CKInternalErrorEnum.CKInternalUndef;
            _nLastFunctionCode = CKExplainEnum.CKKillLicenseError;
 			StringBuilder ConfirmCode = new StringBuilder("", 1000);
            functionReturnValue = _KillLicense(ConfirmCode);
            strConfirmCode = ConfirmCode.ToString();
            _nLastErrorCode = functionReturnValue;
            return functionReturnValue;
        }
        /// <summary>
        /// Overload that returns the confirmation code instead of the status; the status is only
        /// available afterwards through GetLastErrorCode or GetLastError.
        /// </summary>
        public string KillLicense()
        {
            _nLastFunctionCode = CKExplainEnum.CKKillLicenseError;
            StringBuilder confirmCode = new StringBuilder("", 1000);
            _nLastErrorCode = _KillLicense(confirmCode);
            return confirmCode.ToString();
        }
        public int ReadyToTry(int nOptLevel, int nDays)
        {
            int functionReturnValue = (int)CKInternalErrorEnum.CKInternalUndef;
            _nLastFunctionCode = CKExplainEnum.CKReadyToTryError;
            functionReturnValue = _ReadyToTry(nOptLevel, nDays);
            _nLastErrorCode = functionReturnValue;
            return functionReturnValue;
        }
        public int ReadyToTryDays(int nOptLevel, int nDays, int nVersion, int nCopies)
        {
            int functionReturnValue = (int)CKInternalErrorEnum.CKInternalUndef;
            _nLastFunctionCode = CKExplainEnum.CKReadyToTryError;
            functionReturnValue = _ReadyToTryDays(nOptLevel, nDays, nVersion, nCopies);
            _nLastErrorCode = functionReturnValue;
            return functionReturnValue;
        }
        /// <summary>
        /// nRuns is passed in the native parameter slot named numDays.
        /// </summary>
        public int ReadyToTryRuns(int nOptLevel, int nRuns, int nVersion, int nCopies)
        {
            int functionReturnValue = (int)CKInternalErrorEnum.CKInternalUndef;
            _nLastFunctionCode = CKExplainEnum.CKReadyToTryError;
            functionReturnValue = _ReadyToTryRuns(nOptLevel, nRuns, nVersion, nCopies);
            _nLastErrorCode = functionReturnValue;
            return functionReturnValue;
        }
        public int RegisterTransfer(string strDirectory)
        {
            int functionReturnValue = (int)CKInternalErrorEnum.CKInternalUndef;
            _nLastFunctionCode = CKExplainEnum.CKRegisterTransferError;
            functionReturnValue = _RegisterTransfer(strDirectory);
            _nLastErrorCode = functionReturnValue;
            return functionReturnValue;
        }
        public int SaveSiteKey(string strSiteKey)
        {
            int functionReturnValue = (int)CKInternalErrorEnum.CKInternalUndef;
            _nLastFunctionCode = CKExplainEnum.CKSaveSiteKeyError;
            functionReturnValue = _SaveSiteKey(strSiteKey);
            _nLastErrorCode = functionReturnValue;
            return functionReturnValue;
        }
        
        /// <summary>
        /// Copies exactly 500 bytes from data into unmanaged memory, calls the native setter and
        /// frees the memory. data must have at least 500 elements or the copy loop throws
        /// IndexOutOfRangeException; elements past index 499 are ignored.
        /// </summary>
        public int SetCustomInfoBytes(byte[] data)
        {
            int functionReturnValue = (int)CKInternalErrorEnum.CKInternalUndef;

            _nLastFunctionCode = CKExplainEnum.CKElsaLinCOMInternal;
            // AllocCoTaskMem gives a block the native side can read through a plain pointer; it is
            // freed right after the native call returns.
            IntPtr buffer = Marshal.AllocCoTaskMem(MAX_CUSTOMBYTELEN);
            for (int i = 0; i < MAX_CUSTOMBYTELEN; ++i)
            {
                Marshal.WriteByte(buffer, i, data[i]);
            }

            functionReturnValue = _SetCustomInfoBytes(buffer);
            Marshal.FreeCoTaskMem(buffer);
            
            _nLastErrorCode = functionReturnValue;
            return functionReturnValue;
        }
        /// <summary>
        /// SetNetHandle returns nothing, so the recorded code is set to 0.
        /// </summary>
        public void SetNetHandle(int nNetHandle)
        {
            _nLastFunctionCode = CKExplainEnum.CKAuthError;
            _SetNetHandle(nNetHandle);
            _nLastErrorCode = 0;
        }
        public int TransferIn(string strDirectory)
        {
            int functionReturnValue = (int)CKInternalErrorEnum.CKInternalUndef;
            _nLastFunctionCode = CKExplainEnum.CKTransferInError;
            functionReturnValue = _TransferIn(strDirectory);
            _nLastErrorCode = functionReturnValue;
            return functionReturnValue;
        }
        public int TransferOut(string strDirectory)
        {
            int functionReturnValue = (int)CKInternalErrorEnum.CKInternalUndef;
            _nLastFunctionCode = CKExplainEnum.CKTransferOutError;
            functionReturnValue = _TransferOut(strDirectory);
            _nLastErrorCode = functionReturnValue;
            return functionReturnValue;
        }
        /// <summary>
        /// The arguments are read before ExplainErr resets the recorded pair, so the first call
        /// explains the last tracked operation.
        /// </summary>
        public string GetLastError()
        {
            return this.ExplainErr(_nLastFunctionCode, _nLastErrorCode);
        }
        public int CKChallenge32(int nRandom1, int nRandom2)
        {
            int functionReturnValue = (int)CKInternalErrorEnum.CKInternalOk;
            _nLastFunctionCode = CKExplainEnum.CKAuthError;
            functionReturnValue = _CKChallenge32(nRandom1, nRandom2);
            _nLastErrorCode = functionReturnValue;
            return functionReturnValue;
        }
        public int AcquireLicense(string strDirectory)
        {
            int functionReturnValue = (int)CKInternalErrorEnum.CKInternalUndef;
            _nLastFunctionCode = CKExplainEnum.CKAcquireError;
            functionReturnValue = _AcquireLicense(strDirectory);
            _nLastErrorCode = functionReturnValue;
            return functionReturnValue;
        }
        
        /// <summary>
        /// Zeroes a buffer sized for 127 records, lets the native side write records and an entry
        /// count, then copies all 127 slots into _recFloating. Slots beyond the written records
        /// copy the zero fill and give empty names. The count that comes back is stored whatever
        /// the status.
        /// </summary>
        public int FloatingLicenseTakeSnapshot(ref int nEntries)
        {
            int functionReturnValue = (int)CKInternalErrorEnum.CKInternalUndef;
            _nLastFunctionCode = CKExplainEnum.CKFloatSnapError;
            // 127 * 76 = 9652 bytes: ABS_MAX_USERS records of the 76-byte FLS_REC layout.
            int bufSize = 127 * 76;
	        IntPtr buffer = Marshal.AllocCoTaskMem(bufSize);
            // Zeroing means any record or name bytes the native side leaves alone read back as
            // zeros and empty text.
            for (int i = 0; i < bufSize; ++i)
            {
              Marshal.WriteByte(buffer, i, 0);
            }
            functionReturnValue = _FloatingLicenseSnapshot(bufSize, ref nEntries, buffer);
	        // The stored count bounds later FloatingLicenseGetRecord calls; it is whatever value
	        // nEntries holds after the native call returns.
	        _nFloatingEntries = nEntries;

            for (int i = 0; i < ABS_MAX_USERS; i++)
            {                
                // Record i starts at byte i * 76; for example, record 2 starts at 152. ToInt64
                // keeps the address sum correct in both 32-bit and 64-bit processes.
                int offset = i * 76;
                IntPtr wrkptr = new IntPtr(buffer.ToInt64() + offset);
                // PtrToStructure reads the 76 bytes at that address using the explicit FLS_REC
                // offsets.
                FLS_REC flrec2 = (FLS_REC)Marshal.PtrToStructure(wrkptr, typeof(FLS_REC));
                _recFloating[i].id = flrec2.id;
                _recFloating[i].starttime = flrec2.starttime;
                _recFloating[i].status = flrec2.status;
                _recFloating[i].update = flrec2.update;
                // The three texts go through Get/Put, so each is cut at its first zero byte and
                // the rest of its field is re-zeroed.
                _recFloating[i].PutUserName(flrec2.GetUserName());
                _recFloating[i].PutComputerName(flrec2.GetComputerName());
                _recFloating[i].PutSpare(flrec2.GetSpare());
            }
            Marshal.FreeCoTaskMem(buffer);
            _nLastErrorCode = functionReturnValue;

            return functionReturnValue;
        }        
        
        /// <summary>
        /// Copies cached record nRecord into the caller's record when nRecord is below the last
        /// snapshot's count. Otherwise it returns -1002 under category 999 and leaves record
        /// unchanged. Example: after a snapshot reporting 3 entries, records 0 to 2 succeed and 3
        /// fails.
        /// </summary>
        public int FloatingLicenseGetRecord(int nRecord, ref FLS_REC record)
        {
            int functionReturnValue = (int)CKInternalErrorEnum.CKInternalUndef;

	        if (nRecord < _nFloatingEntries)
	        {
                _nLastFunctionCode = BelnoRex.CKExplainEnum.CKFloatSnapError;
                functionReturnValue = (int)CKFloatSnapErrorEnum.CKFloatSnapOk;
            	_nLastErrorCode = functionReturnValue;

                // Copies the numeric fields directly and the three texts through Get/Put, so the
                // caller's text fields are fully overwritten, including any trailing bytes.
                record.id = _recFloating[nRecord].id;
                record.starttime = _recFloating[nRecord].starttime;
                record.status = _recFloating[nRecord].status;
                record.update = _recFloating[nRecord].update;
                record.PutComputerName(_recFloating[nRecord].GetComputerName());
                record.PutSpare(_recFloating[nRecord].GetSpare());
                record.PutUserName(_recFloating[nRecord].GetUserName());
	        }
	        else
	        {
            _nLastFunctionCode = BelnoRex.CKExplainEnum.CKElsaLinCOMInternal;
            functionReturnValue = (int)CKInternalErrorEnum.CKInternalFloatRecordNumber;
            _nLastErrorCode = functionReturnValue;
	        }
            return functionReturnValue;
        }
        public int GetLastErrorCode()
        {
            return (int)_nLastErrorCode;
        }
        /// <summary>
        /// Snapshot variant that sends a count of 0 and discards the returned count; read it
        /// afterwards with FloatingLicenseGetNumEntries.
        /// </summary>
        public int FloatingLicenseTakeSnapshot2()
        {
            int nEntries = 0;
            return this.FloatingLicenseTakeSnapshot(ref nEntries);
        }
        public int FloatingLicenseGetNumEntries()
        {
            return _nFloatingEntries;
        }
        /// <summary>
        /// Formats cktime into a 1000-character buffer and returns the buffer text; the recorded
        /// code is set to 0 because the status is not checked.
        /// </summary>
        public string CKTimeString(int cktime)
        {
	        _nLastFunctionCode = BelnoRex.CKExplainEnum.CKAuthError;
            StringBuilder stringbuf = new StringBuilder("", 1000);
	        _nLastErrorCode = 0;
	        _CKTimeString(stringbuf, cktime);
	        return stringbuf.ToString();
        }

        /// <summary>
        /// Fills three 1000-character buffers with drive model, serial and firmware and caches
        /// their text for the getters below. The cache is replaced on every call, even when the
        /// status is a failure code.
        /// </summary>
        public int GetDriveData()
        {
            int functionReturnValue = (int)CKInternalErrorEnum.CKInternalUndef;
            _nLastFunctionCode = CKExplainEnum.CKHardDriveError;
            StringBuilder model = new StringBuilder("", 1000);
            StringBuilder serial = new StringBuilder("", 1000);
            StringBuilder firmware = new StringBuilder("", 1000);
            functionReturnValue = _GetDrivePermanentSerialData(model, serial, firmware);

            _strDriveModel = model.ToString();
            _strDriveSerial = serial.ToString();
            _strDriveFirmware = firmware.ToString();
            _nLastErrorCode = functionReturnValue;
            return functionReturnValue;
        }
        public string GetDriveModel() 
        {
            return _strDriveModel; 
        }
        public string GetDriveSerial() 
        {
            return _strDriveSerial; 
        }
        public string GetDriveFirmware() 
        {
            return _strDriveFirmware; 
        }
        /// <summary>
        /// Returns the text cached by GetUSBKeyDrive, including its trailing NUL character; it is
        /// empty until GetUSBKeyDrive has seen non-empty drive text.
        /// </summary>
        public string USBKeyDrive()
        {
	        return _strUSBDrive;        
        }

        /// <summary>
        /// Reads 500 bytes from the native side into data. The buffer is zeroed first, so bytes the
        /// native call does not write come back as 0. data must already hold at least 500 elements,
        /// because it is filled in place and the reference is never replaced.
        /// </summary>
        public int GetCustomInfoBytes(ref byte[] data)
        {
            int functionReturnValue = (int)CKInternalErrorEnum.CKInternalUndef;
            _nLastFunctionCode = CKExplainEnum.CKElsaLinCOMInternal;

            IntPtr buffer = Marshal.AllocCoTaskMem(MAX_CUSTOMBYTELEN);
            for (int i = 0; i < MAX_CUSTOMBYTELEN; ++i)
            {
                Marshal.WriteByte(buffer, i, 0);
            }

            functionReturnValue = _GetCustomInfoBytes(buffer);

            for (int i = 0; i < MAX_CUSTOMBYTELEN; ++i)
            {
                data[i] = Marshal.ReadByte(buffer, i);
            }
            Marshal.FreeCoTaskMem(buffer);
            
            _nLastErrorCode = functionReturnValue;
            return functionReturnValue;
        }
        /// <summary>
        /// Result is 1 or 0 per CKEasyLicenseErrorEnum, recorded under category 999.
        /// </summary>
        public int IsEasyLicense()
        {
            int functionReturnValue = (int)CKInternalErrorEnum.CKInternalOk;
            _nLastFunctionCode = CKExplainEnum.CKElsaLinCOMInternal;
            functionReturnValue = _IsEasyLicense();
            _nLastErrorCode = functionReturnValue;
            return functionReturnValue;
        }
        /// <summary>
        /// Untracked: neither recorded field changes, so GetLastError still describes the call made
        /// before this one.
        /// </summary>
        public string CKResolveVistaPath(string licensePath)
        {
            string vistaPathStr = _CKResolveVistaPath(licensePath);
            return vistaPathStr;
        }
        public enum LFSetModuleErrorEnum
        {
            SUCCESS = 0
        }
        /// <summary>
        /// Casts the raw native result to the enum; a nonzero value stays an unnamed enum value, so
        /// -2 prints as "-2". Like the other module methods below, it leaves the recorded error
        /// fields untouched.
        /// </summary>
        public LFSetModuleErrorEnum SetModule(int ModuleNumber)
        {
            int retVal = _SetModuleNum(ModuleNumber);
            return (LFSetModuleErrorEnum)retVal;
        }
        public enum LFGetLicenseFileStringErrorEnum
        {
            SUCCESS = 0
        }
        /// <summary>
        /// Reads the string for Section and Key into a 1000-character buffer and returns it through
        /// StringData, which is set even when the result is not SUCCESS.
        /// </summary>
        public LFGetLicenseFileStringErrorEnum GetLicenseFileString(string Section, string Key, out string StringData)
        {
            StringBuilder OutStringBuilder = new StringBuilder("", 1000);
            int StringSize = 0;
            int retVal = _GetLicenseFileString(Section, Key, OutStringBuilder, ref StringSize);
            StringData = OutStringBuilder.ToString();
            return (LFGetLicenseFileStringErrorEnum)retVal;            
        }
        /// <summary>
        /// Results shared by check-out and check-in; a native value outside this list still casts,
        /// as an unnamed enum value.
        /// </summary>
        public enum LFCheckOutModuleErrorEnum
        {
            SUCCESS = 0,
            INITELSALIN_NOT_CALLED = -1,
            MAX_SEATSPERTHREAD_EXCEEDED = -2,
            NO_FREE_LICENSES = -3,
            INVALID_HANDLE = -4
        }
        /// <summary>
        /// -1 passed as a seat handle to check in every module at once.
        /// </summary>
        public enum LFCheckOutInModulesEnum
        {
            CHECKOUTINMODULE_ALL_MODULES = -1
        }
        /// <summary>
        /// Both check-in overloads reuse the check-out result enum for their status.
        /// </summary>
        public LFCheckOutModuleErrorEnum CheckInModule(int SeatHandle)
        {
            int retVal = _CheckInModule(SeatHandle);
            return (LFCheckOutModuleErrorEnum)retVal;
        }
        public LFCheckOutModuleErrorEnum CheckInModule(LFCheckOutInModulesEnum eParam)
        {
            int retVal = _CheckInModule((int)eParam);
            return (LFCheckOutModuleErrorEnum)retVal;
        }
        /// <summary>
        /// Casts the native result to LFCheckOutModuleErrorEnum; for example, -3 becomes
        /// NO_FREE_LICENSES.
        /// </summary>
        public LFCheckOutModuleErrorEnum CheckOutModule(int ModuleNumber)
        {
            int retVal = _CheckOutModule(ModuleNumber);
            return (LFCheckOutModuleErrorEnum)retVal;
        }
        
    }
}
