/*
 * Managed declarations for a COM fax automation library: enums that name rights, job states,
 * events and settings, and coclass wrappers whose members have no managed body. Each class is
 * marked ComImport with a Guid, so constructing it asks COM to create the object with that class
 * id. Each call goes through the interfaces the class lists, with DispId tying a member to its
 * dispatch member on the COM type. Collection classes get their enumerator through a custom
 * marshaler, so foreach works over them. Several objects pair Refresh with Save, and
 * FaxDocumentClass can submit either by server name or through a FaxServer object.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace FAXCOMEXLib
{
    /// <summary>
    /// Every value is a single bit from 1 to 1024, so rights combine with bitwise OR and are tested
    /// by masking. For example, farSUBMIT_NORMAL | farQUERY_JOBS is 2 + 8 = 10, and 10 &amp; 8
    /// being nonzero shows the query right is present. The enum has no Flags attribute, so a
    /// combined value such as 10 prints as the number rather than as a list of names.
    /// </summary>
    public enum FAX_ACCESS_RIGHTS_ENUM
    {
        farSUBMIT_LOW = 1,
        farSUBMIT_NORMAL = 2,
        farSUBMIT_HIGH = 4,
        farQUERY_JOBS = 8,
        farMANAGE_JOBS = 16, // 0x00000010
        farQUERY_CONFIG = 32, // 0x00000020
        farMANAGE_CONFIG = 64, // 0x00000040
        farQUERY_IN_ARCHIVE = 128, // 0x00000080
        farMANAGE_IN_ARCHIVE = 256, // 0x00000100
        farQUERY_OUT_ARCHIVE = 512, // 0x00000200
        farMANAGE_OUT_ARCHIVE = 1024, // 0x00000400
    }

    /// <summary>
    /// Values 0 to 2 are exclusive choices rather than bits, so exactly one applies at a time.
    /// </summary>
    public enum FAX_COVERPAGE_TYPE_ENUM
    {
        fcptNONE = 0,
        fcptLOCAL = 1,
        fcptSERVER = 2,
    }

    /// <summary>
    /// Three exclusive modes numbered 0 to 2, passed to and from COM as plain integers.
    /// </summary>
    public enum FAX_DEVICE_RECEIVE_MODE_ENUM
    {
        fdrmNO_ANSWER = 0,
        fdrmAUTO_ANSWER = 1,
        fdrmMANUAL_ANSWER = 2,
    }

    /// <summary>
    /// Values 0 to 3 are exclusive states. Members 1 to 3 reappear with the same numbers as members
    /// 1 to 3 of FAX_RULE_STATUS_ENUM.
    /// </summary>
    public enum FAX_GROUP_STATUS_ENUM
    {
        fgsALL_DEV_VALID = 0,
        fgsEMPTY = 1,
        fgsALL_DEV_NOT_VALID = 2,
        fgsSOME_DEV_NOT_VALID = 3,
    }

    /// <summary>
    /// Codes 0 to 19 are consecutive and exclusive. fjesPROPRIETARY sits at 0x01000000, far above
    /// that range, so it can never collide with the numbered codes.
    /// </summary>
    public enum FAX_JOB_EXTENDED_STATUS_ENUM
    {
        fjesNONE = 0,
        fjesDISCONNECTED = 1,
        fjesINITIALIZING = 2,
        fjesDIALING = 3,
        fjesTRANSMITTING = 4,
        fjesANSWERED = 5,
        fjesRECEIVING = 6,
        fjesLINE_UNAVAILABLE = 7,
        fjesBUSY = 8,
        fjesNO_ANSWER = 9,
        fjesBAD_ADDRESS = 10, // 0x0000000A
        fjesNO_DIAL_TONE = 11, // 0x0000000B
        fjesFATAL_ERROR = 12, // 0x0000000C
        fjesCALL_DELAYED = 13, // 0x0000000D
        fjesCALL_BLACKLISTED = 14, // 0x0000000E
        fjesNOT_FAX_CALL = 15, // 0x0000000F
        fjesPARTIALLY_RECEIVED = 16, // 0x00000010
        fjesHANDLED = 17, // 0x00000011
        fjesCALL_COMPLETED = 18, // 0x00000012
        fjesCALL_ABORTED = 19, // 0x00000013
        fjesPROPRIETARY = 16777216, // 0x01000000
    }

    /// <summary>
    /// Bit values, so a set of allowed operations fits in one integer. For example, fjoVIEW |
    /// fjoDELETE is 1 + 16 = 17.
    /// </summary>
    public enum FAX_JOB_OPERATIONS_ENUM
    {
        fjoVIEW = 1,
        fjoPAUSE = 2,
        fjoRESUME = 4,
        fjoRESTART = 8,
        fjoDELETE = 16, // 0x00000010
        fjoRECIPIENT_INFO = 32, // 0x00000020
        fjoSENDER_INFO = 64, // 0x00000040
    }

    /// <summary>
    /// Bit values with 4 unassigned, so bit 2 can never appear in a status built from these names.
    /// Combinations are possible: fjsPAUSED | fjsNOLINE is 16 + 32 = 48.
    /// </summary>
    public enum FAX_JOB_STATUS_ENUM
    {
        fjsPENDING = 1,
        fjsINPROGRESS = 2,
        fjsFAILED = 8,
        fjsPAUSED = 16, // 0x00000010
        fjsNOLINE = 32, // 0x00000020
        fjsRETRYING = 64, // 0x00000040
        fjsRETRIES_EXCEEDED = 128, // 0x00000080
        fjsCOMPLETED = 256, // 0x00000100
        fjsCANCELED = 512, // 0x00000200
        fjsCANCELING = 1024, // 0x00000400
        fjsROUTING = 2048, // 0x00000800
    }

    /// <summary>
    /// No explicit values, so C# numbers the members 0, 1 and 2 in declaration order. Reordering
    /// them would change the integers exchanged with COM.
    /// </summary>
    public enum FAX_JOB_TYPE_ENUM
    {
        fjtSEND,
        fjtRECEIVE,
        fjtROUTING,
    }

    /// <summary>
    /// Consecutive values 0 to 3 in declaration order, so numeric comparison follows that order.
    /// </summary>
    public enum FAX_LOG_LEVEL_ENUM
    {
        fllNONE = 0,
        fllMIN = 1,
        fllMED = 2,
        fllMAX = 3,
    }

    /// <summary>
    /// Exclusive values 0 to 2, listed in the same order as the farSUBMIT_LOW, NORMAL and HIGH
    /// rights bits.
    /// </summary>
    public enum FAX_PRIORITY_TYPE_ENUM
    {
        fptLOW = 0,
        fptNORMAL = 1,
        fptHIGH = 2,
    }

    /// <summary>
    /// Zero is fpsSUCCESS, and 1 to 6 are distinct named codes, so a check against 0 separates
    /// success from every other listed status.
    /// </summary>
    public enum FAX_PROVIDER_STATUS_ENUM
    {
        fpsSUCCESS = 0,
        fpsSERVER_ERROR = 1,
        fpsBAD_GUID = 2,
        fpsBAD_VERSION = 3,
        fpsCANT_LOAD = 4,
        fpsCANT_LINK = 5,
        fpsCANT_INIT = 6,
    }

    /// <summary>
    /// Values 1 and 4 are named but 2 is not. A value of 2 read back from COM therefore prints as a
    /// bare number.
    /// </summary>
    public enum FAX_RECEIPT_TYPE_ENUM
    {
        frtNONE = 0,
        frtMAIL = 1,
        frtMSGBOX = 4,
    }

    /// <summary>
    /// Only a single member, 0, so any other value coming from COM has no name here.
    /// </summary>
    public enum FAX_ROUTING_RULE_CODE_ENUM
    {
        frrcANY_CODE = 0,
    }

    /// <summary>
    /// Members 0 to 3 have the same numbers as the group states, and frsBAD_DEVICE adds 4 for a
    /// case that group status has no value for.
    /// </summary>
    public enum FAX_RULE_STATUS_ENUM
    {
        frsVALID = 0,
        frsEMPTY_GROUP = 1,
        frsALL_GROUP_DEV_NOT_VALID = 2,
        frsSOME_GROUP_DEV_NOT_VALID = 3,
        frsBAD_DEVICE = 4,
    }

    /// <summary>
    /// Three exclusive choices numbered 0 to 2.
    /// </summary>
    public enum FAX_SCHEDULE_TYPE_ENUM
    {
        fstNOW = 0,
        fstSPECIFIC_TIME = 1,
        fstDISCOUNT_PERIOD = 2,
    }

    /// <summary>
    /// Version 1 is 0x00010000 (65536), not 1. Comparing with the named constants is therefore
    /// safer than counting up from 0.
    /// </summary>
    public enum FAX_SERVER_APIVERSION_ENUM
    {
        fsAPI_VERSION_0 = 0,
        fsAPI_VERSION_1 = 65536, // 0x00010000
    }

    /// <summary>
    /// Bit values that combine with OR, and fsetNONE (0) selects none of them. For example,
    /// fsetIN_QUEUE | fsetOUT_QUEUE | fsetCONFIG is 1 + 2 + 4 = 7.
    /// </summary>
    public enum FAX_SERVER_EVENTS_TYPE_ENUM
    {
        fsetNONE = 0,
        fsetIN_QUEUE = 1,
        fsetOUT_QUEUE = 2,
        fsetCONFIG = 4,
        fsetACTIVITY = 8,
        fsetQUEUE_STATE = 16, // 0x00000010
        fsetIN_ARCHIVE = 32, // 0x00000020
        fsetOUT_ARCHIVE = 64, // 0x00000040
        fsetFXSSVC_ENDED = 128, // 0x00000080
        fsetDEVICE_STATUS = 256, // 0x00000100
        fsetINCOMING_CALL = 512, // 0x00000200
    }

    /// <summary>
    /// Exclusive values 0 to 2, one per authentication type.
    /// </summary>
    public enum FAX_SMTP_AUTHENTICATION_TYPE_ENUM
    {
        fsatANONYMOUS = 0,
        fsatBASIC = 1,
        fsatNTLM = 2,
    }

    /// <summary>
    /// ClassInterfaceType.None means no extra class interface is generated, so callers reach
    /// members through IFaxActivity or FaxActivity.
    /// </summary>
    [Guid("CFEF5D0E-E84D-462E-AABB-87D31EB04FEF")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class FaxActivityClass : IFaxActivity, FaxActivity
    {
        /// <summary>
        /// InternalCall with extern and no body means the call is dispatched to the COM object. Any
        /// state it changes lives there, not in managed fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void Refresh();
    }

    /// <summary>
    /// COM wrapper created from its Guid; Refresh and Save are its only members declared here.
    /// </summary>
    [Guid("F0A0294E-3BBD-48B8-8F13-8C591A55BDBC")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class FaxActivityLoggingClass : IFaxActivityLogging, FaxActivityLogging
    {
        /// <summary>
        /// Dispatched to the COM object as dispatch member 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void Refresh();

        /// <summary>
        /// Dispatched as dispatch member 5, one above Refresh, matching the numbering of the COM
        /// type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void Save();
    }

    /// <summary>
    /// Abstract with only constants, so it is never instantiated. Const values are copied into each
    /// caller when that caller is compiled, so changing them here needs callers to be rebuilt.
    /// </summary>
    public abstract class FaxConstants
    {
        /// <summary>
        /// Equals the default of 100 given to lPrefetchSize on FaxIncomingArchiveClass.GetMessages.
        /// </summary>
        public const int lDEFAULT_PREFETCH_SIZE = 100;
        /// <summary>
        /// A plain C# string constant compared by exact text, including the angle brackets and the
        /// space.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public const string bstrGROUPNAME_ALLDEVICES = "<All Devices>";
    }

    /// <summary>
    /// Wrapper for a single device. Its DispIds jump from 18 to 20, matching the COM type's
    /// numbering rather than running consecutively.
    /// </summary>
    [Guid("59E3A5B2-D676-484B-A6DE-720BFA89B5AF")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class FaxDeviceClass : IFaxDevice, FaxDevice
    {
        /// <summary>
        /// Dispatch member 14; the work happens inside the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void Refresh();

        /// <summary>
        /// Dispatch member 15; the work happens inside the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern void Save();

        /// <summary>
        /// The key is a GUID passed as a BSTR string. The value comes back as a VARIANT marshaled
        /// to object, so callers must cast it to the type they expect.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetExtensionProperty(
          [In] [MarshalAs(UnmanagedType.BStr)] string bstrGUID);

        /// <summary>
        /// Takes the same string GUID key as GetExtensionProperty, and sends the value as a
        /// VARIANT, so any COM-compatible type can be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern void SetExtensionProperty(
          [In] [MarshalAs(UnmanagedType.BStr)] string bstrGUID,
          [In] [MarshalAs(UnmanagedType.Struct)] object vProperty);

        /// <summary>
        /// The method is named by a string GUID, and bUse chooses between turning it on and off for
        /// this device.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        public virtual extern void UseRoutingMethod(
          [In] [MarshalAs(UnmanagedType.BStr)] string bstrMethodGUID,
          [In] bool bUse);

        /// <summary>
        /// Takes no arguments; the device it acts on is the COM object behind this wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        public virtual extern void AnswerCall();
    }

    /// <summary>
    /// Device id list. Add and SetOrder take device ids, while Remove takes a position index, so
    /// the two kinds of number must not be mixed.
    /// </summary>
    [Guid("CDC539EA-7277-460E-8DE0-48A0A5760D1F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class FaxDeviceIdsClass : IFaxDeviceIds, FaxDeviceIds, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard COM enumerator member. The named custom marshaler turns the
        /// returned COM enumerator into an IEnumerator, which is what lets foreach run over this
        /// class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler,
            MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// The argument is a device id, not a position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void Add([In] int lDeviceId);

        /// <summary>
        /// The argument is a position in the list, unlike the device id that Add takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void Remove([In] int lIndex);

        /// <summary>
        /// Moves the entry with id lDeviceId to position lNewOrder. The first argument is an id and
        /// the second a position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void SetOrder([In] int lDeviceId, [In] int lNewOrder);
    }

    /// <summary>
    /// Read-only collection; enumeration is its only member declared here.
    /// </summary>
    [Guid("EB8FE768-875A-4F5F-82C5-03F23AAC1BD7")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class FaxDeviceProvidersClass : IFaxDeviceProviders, FaxDeviceProviders, IEnumerable
    {
        /// <summary>
        /// DispId -4 enumerator, wrapped by the custom marshaler as an IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler,
            MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Device collection that supports both enumeration and lookup by id.
    /// </summary>
    [Guid("5589E28E-23CB-4919-8808-E6101846E80D")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class FaxDevicesClass : IFaxDevices, FaxDevices, IEnumerable
    {
        /// <summary>
        /// DispId -4 enumerator, wrapped by the custom marshaler so foreach can use it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler,
            MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// SpecialName marks this as a property getter with a parameter. It looks a device up by id
        /// rather than by position in the enumeration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FaxDevice get_ItemById([In] int lId);
    }

    /// <summary>
    /// TypeLibType(2) is the FCanCreate flag, meaning the COM class can be created directly.
    /// Properties with both accessors give each accessor the same DispId as the property, so reads
    /// and writes reach one dispatch member.
    /// </summary>
    [Guid("0F3F9F91-C838-415E-A4F3-3E828CA445E0")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(2)]
    [ComImport]
    public class FaxDocumentClass : IFaxDocument, FaxDocument
    {
        /// <summary>
        /// Text goes to and from COM as a BSTR in both directions.
        /// </summary>
        [DispId(1)]
        public virtual extern string Body
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [param: In] [param: MarshalAs(UnmanagedType.BStr)] set;
        }

        /// <summary>
        /// Get-only: callers change the returned sender object itself, since this property cannot
        /// be replaced.
        /// </summary>
        [DispId(2)]
        public virtual extern FaxSender Sender
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        /// <summary>
        /// Get-only: recipients are added through the returned collection, not by assigning a new
        /// one.
        /// </summary>
        [DispId(3)]
        public virtual extern FaxRecipients Recipients
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            [return: MarshalAs(UnmanagedType.Interface)] get;
        }

        /// <summary>
        /// A BSTR string. How it is read depends on CoverPageType, which is set separately.
        /// </summary>
        [DispId(4)]
        public virtual extern string CoverPage
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            [param: In] [param: MarshalAs(UnmanagedType.BStr)] set;
        }

        /// <summary>
        /// A BSTR string property, read and written through dispatch member 5.
        /// </summary>
        [DispId(5)]
        public virtual extern string Subject
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [param: In] [param: MarshalAs(UnmanagedType.BStr)] set;
        }

        /// <summary>
        /// A BSTR string property, read and written through dispatch member 6.
        /// </summary>
        [DispId(6)]
        public virtual extern string Note
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [param: In] [param: MarshalAs(UnmanagedType.BStr)] set;
        }

        /// <summary>
        /// The enum crosses as its integer value, so only the numbers 0 to 2 defined in
        /// FAX_COVERPAGE_TYPE_ENUM have names.
        /// </summary>
        [DispId(11)]
        public virtual extern FAX_COVERPAGE_TYPE_ENUM CoverPageType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(11)]
            [param: In] set;
        }

        /// <summary>
        /// Takes a server name as a string rather than a connection. The result is a VARIANT
        /// returned as object, which callers must cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(17)]
        public virtual extern object Submit(
          [In] [MarshalAs(UnmanagedType.BStr)] string bstrFaxServerName);

        /// <summary>
        /// Uses an existing FaxServer object instead of a name, so that server should already be
        /// connected through Connect on FaxServerClass. The result is also a VARIANT returned as
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(18)]
        public virtual extern object ConnectedSubmit(
          [In] [MarshalAs(UnmanagedType.Interface)] FaxServer pFaxServer);
    }

    /// <summary>
    /// Wrapper whose only members here are Refresh (DispId 5) and Save (DispId 6).
    /// </summary>
    [Guid("A6850930-A0F6-4A6F-95B7-DB2EBF3D02E3")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class FaxEventLoggingClass : IFaxEventLogging, FaxEventLogging
    {
        /// <summary>
        /// Dispatch member 5, carried out by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void Refresh();

        /// <summary>
        /// Dispatch member 6, carried out by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void Save();
    }

    /// <summary>
    /// Hands out the extension and method collections through two separate calls.
    /// </summary>
    [Guid("E80248ED-AD65-4218-8108-991924D4E7ED")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class FaxInboundRoutingClass : IFaxInboundRouting, FaxInboundRouting
    {
        /// <summary>
        /// Returns the collection as a COM interface pointer wrapped as
        /// FaxInboundRoutingExtensions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FaxInboundRoutingExtensions GetExtensions();

        /// <summary>
        /// Returns the collection as a COM interface pointer wrapped as FaxInboundRoutingMethods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FaxInboundRoutingMethods GetMethods();
    }

    /// <summary>
    /// Read-only collection that can only be enumerated here.
    /// </summary>
    [Guid("189A48ED-623C-4C0D-80F2-D66C7B9EFEC2")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class FaxInboundRoutingExtensionsClass : IFaxInboundRoutingExtensions, FaxInboundRoutingExtensions, IEnumerable
    {
        /// <summary>
        /// DispId -4 enumerator, wrapped by the custom marshaler as an IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler,
            MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Single routing method object with a Refresh and Save pair.
    /// </summary>
    [Guid("4B9FD75C-0194-4B72-9CE5-02A8205AC7D4")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class FaxInboundRoutingMethodClass : IFaxInboundRoutingMethod, FaxInboundRoutingMethod
    {
        /// <summary>
        /// Dispatch member 7, carried out by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void Refresh();

        /// <summary>
        /// Dispatch member 8, carried out by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void Save();
    }

    /// <summary>
    /// Collection enumerated through the same marshaling as the other collections.
    /// </summary>
    [Guid("25FCB76A-B750-4B82-9266-FBBBAE8922BA")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class FaxInboundRoutingMethodsClass : IFaxInboundRoutingMethods, FaxInboundRoutingMethods, IEnumerable
    {
        /// <summary>
        /// DispId -4 enumerator, wrapped by the custom marshaler as an IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler,
            MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Archive wrapper offering settings calls plus message access, either as a batch or by id.
    /// </summary>
    [Guid("8426C56A-35A1-4C6F-AF93-FC952422E2C2")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class FaxIncomingArchiveClass : IFaxIncomingArchive, FaxIncomingArchive
    {
        /// <summary>
        /// Dispatch member 9, carried out by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void Refresh();

        /// <summary>
        /// Dispatch member 10, carried out by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void Save();

        /// <summary>
        /// The default of 100 equals FaxConstants.lDEFAULT_PREFETCH_SIZE. C# copies an optional
        /// value into each call site, so callers that omit the argument keep 100 until they are
        /// rebuilt.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(11)]
        public virtual extern FaxIncomingMessageIterator GetMessages(
          [In] int lPrefetchSize = 100);

        /// <summary>
        /// Looks up one message by its id string instead of walking the iterator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(12)]
        public virtual extern FaxIncomingMessage GetMessage(
          [In] [MarshalAs(UnmanagedType.BStr)] string bstrMessageId);
    }

    /// <summary>
    /// Incoming job wrapper; each member is dispatched to the COM object.
    /// </summary>
    [Guid("C47311EC-AE32-41B8-AE4B-3EAE0629D0C9")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class FaxIncomingJobClass : IFaxIncomingJob, FaxIncomingJob
    {
        /// <summary>
        /// Dispatch member 17, acting on the job this wrapper stands for.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern void Cancel();

        /// <summary>
        /// Dispatch member 18, carried out by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        public virtual extern void Refresh();

        /// <summary>
        /// The target path is sent as a BSTR. Writing the file is done on the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        public virtual extern void CopyTiff(
          [In] [MarshalAs(UnmanagedType.BStr)] string bstrTiffPath);
    }

    /// <summary>
    /// Job collection usable with foreach.
    /// </summary>
    [Guid("A1BB8A43-8866-4FB7-A15D-6266C875A5CC")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class FaxIncomingJobsClass : IFaxIncomingJobs, FaxIncomingJobs, IEnumerable
    {
        /// <summary>
        /// DispId -4 enumerator, wrapped by the custom marshaler as an IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler,
            MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Archived message wrapper with copy and delete calls.
    /// </summary>
    [Guid("1932FCF7-9D43-4D5A-89FF-03861B321736")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class FaxIncomingMessageClass : IFaxIncomingMessage, FaxIncomingMessage
    {
        /// <summary>
        /// The target path is sent as a BSTR, and the copy is done by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void CopyTiff(
          [In] [MarshalAs(UnmanagedType.BStr)] string bstrTiffPath);

        /// <summary>
        /// Acts on the message this wrapper stands for and takes no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void Delete();
    }

    /// <summary>
    /// Cursor-style iterator. Neither move call returns a value, so the current position is held by
    /// the COM object.
    /// </summary>
    [Guid("6088E1D8-3FC8-45C2-87B1-909A29607EA9")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class FaxIncomingMessageIteratorClass : IFaxIncomingMessageIterator, FaxIncomingMessageIterator
    {
        /// <summary>
        /// Dispatch member 4; it changes position inside the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void MoveFirst();

        /// <summary>
        /// Dispatch member 5, one past MoveFirst; it changes position inside the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void MoveNext();
    }

    /// <summary>
    /// Queue wrapper offering settings calls plus job access, either as a batch or by id.
    /// </summary>
    [Guid("69131717-F3F1-40E3-809D-A6CBF7BD85E5")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class FaxIncomingQueueClass : IFaxIncomingQueue, FaxIncomingQueue
    {
        /// <summary>
        /// Dispatch member 2, carried out by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void Refresh();

        /// <summary>
        /// Dispatch member 3, carried out by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void Save();

        /// <summary>
        /// Returns the jobs as a collection that can be enumerated.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(4)]
        public virtual extern FaxIncomingJobs GetJobs();

        /// <summary>
        /// Looks up one job by its id string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(5)]
        public virtual extern FaxIncomingJob GetJob(
          [In] [MarshalAs(UnmanagedType.BStr)] string bstrJobId);
    }

    /// <summary>
    /// Hands out the group and rule collections through two separate calls.
    /// </summary>
    [Guid("C81B385E-B869-4AFD-86C0-616498ED9BE2")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class FaxOutboundRoutingClass : IFaxOutboundRouting, FaxOutboundRouting
    {
        /// <summary>
        /// Returns the group collection as a COM interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FaxOutboundRoutingGroups GetGroups();

        /// <summary>
        /// Returns the rule collection as a COM interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FaxOutboundRoutingRules GetRules();
    }

    /// <summary>
    /// Group collection: Add takes a name, while Remove takes a VARIANT key.
    /// </summary>
    [Guid("CCBEA1A5-E2B4-4B57-9421-B04B6289464B")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class FaxOutboundRoutingGroupsClass : IFaxOutboundRoutingGroups, FaxOutboundRoutingGroups, IEnumerable
    {
        /// <summary>
        /// DispId -4 enumerator, wrapped by the custom marshaler as an IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler,
            MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// Creates the group from a name and returns the new group object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(2)]
        public virtual extern FaxOutboundRoutingGroup Add(
          [In] [MarshalAs(UnmanagedType.BStr)] string bstrName);

        /// <summary>
        /// The key is an object marshaled as a VARIANT, so the caller chooses its type. Which types
        /// the COM side accepts is decided there.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void Remove(
          [In] [MarshalAs(UnmanagedType.Struct)] object vIndex);
    }

    /// <summary>
    /// Single rule object with a Refresh and Save pair.
    /// </summary>
    [Guid("6549EEBF-08D1-475A-828B-3BF105952FA0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class FaxOutboundRoutingRuleClass : IFaxOutboundRoutingRule, FaxOutboundRoutingRule
    {
        /// <summary>
        /// Dispatch member 7, carried out by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void Refresh();

        /// <summary>
        /// Dispatch member 8, carried out by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void Save();
    }

    /// <summary>
    /// Server connection wrapper. Once connected, an instance can be passed to
    /// FaxDocumentClass.ConnectedSubmit.
    /// </summary>
    [Guid("CDA8ACB0-8CF5-4F6C-9BA2-5931D40C8CAE")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class FaxServerClass : IFaxServer, FaxServer
    {
        /// <summary>
        /// Connects to the fax service on the named machine; an empty name is this machine.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void Connect(
          [In] [MarshalAs(UnmanagedType.BStr)] string bstrServerName);

        /// <summary>
        /// Dispatch member 17; it takes no arguments and acts on the connection held by this COM
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern void Disconnect();
    }
}
