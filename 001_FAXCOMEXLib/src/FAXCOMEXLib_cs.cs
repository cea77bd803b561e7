/*
 * Declares the managed side of a COM fax API as dual interfaces, and the runtime forwards each
 * call to a COM object. Coclass interfaces give several of them a creatable class. A caller starts
 * from an object made with new, such as FaxServer or FaxDocument. Queues, archives, jobs, messages
 * and routing objects come back as interface pointers from methods. Collections expose a
 * DISPID_NEWENUM GetEnumerator so foreach can walk them, and the iterators move a position that
 * lives inside the COM object. No state is kept in managed code, and a failing HRESULT from any
 * call is thrown as an exception, because none of these methods sets PreserveSig.
 */
namespace FAXCOMEXLib {
    /// <summary>
    /// TypeLibType 4288 is FDispatchable, FDual and FNonExtensible combined, so the interface is
    /// dual. Managed calls bind to vtable slots in declaration order, after the IUnknown and
    /// IDispatch methods, and DispId only guides late-bound callers. Reordering or inserting
    /// members here shifts every later slot.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType((short)4288)]
    [System.Runtime.InteropServices.Guid("4B106F97-3DF5-40F2-BC3C-44CB8115EBDF")]
    public interface IFaxActivity {
        /// <summary>
        /// InternalCall marks the body as supplied by the runtime's COM call path. The method takes
        /// and returns nothing, so any effect shows only in the COM object's own state.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        void Refresh();
    }

    /// <summary>
    /// Uses the same dual, non-extensible flags as IFaxActivity, and Refresh is declared before
    /// Save. That declaration order, not the DispIds 4 and 5, fixes which vtable slot each managed
    /// call reaches.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType((short)4288)]
    [System.Runtime.InteropServices.Guid("1E29078B-5A69-497B-9592-49B7E7FADDB5")]
    public interface IFaxActivityLogging {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void Refresh();

        /// <summary>
        /// Save takes no arguments, so whatever it stores comes from state already held by the COM
        /// object rather than from anything passed here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        void Save();
    }

    /// <summary>
    /// Device interface that mixes per-object Refresh and Save with extension properties keyed by a
    /// GUID string, a routing-method switch and AnswerCall. Every member acts on the one device
    /// this pointer refers to.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType((short)4288)]
    [System.Runtime.InteropServices.Guid("49306C59-B52E-4867-9DF4-CA5841C956D0")]
    public interface IFaxDevice {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(14)]
        void Refresh();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(15)]
        void Save();

        /// <summary>
        /// The GUID goes in as a BSTR string, not as a System.Guid, so callers format it
        /// themselves. The result returns as a VARIANT converted to object, and its runtime type
        /// depends on what the COM object holds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(16)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetExtensionProperty([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrGUID);

        /// <summary>
        /// vProperty is marshaled as a VARIANT built from the boxed value's runtime type: an int
        /// becomes VT_I4, a string VT_BSTR and a byte[] a SAFEARRAY of bytes. The managed type the
        /// caller picks therefore decides what the COM side receives.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(17)]
        void SetExtensionProperty([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrGUID, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vProperty);

        /// <summary>
        /// bUse has no MarshalAs, so COM interop passes it as a VARIANT_BOOL, where true is -1 and
        /// false is 0. The method GUID travels as a BSTR string, just as in the extension-property
        /// calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(18)]
        void UseRoutingMethod([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrMethodGUID, [System.Runtime.InteropServices.In] bool bUse);

        /// <summary>
        /// Nothing in the argument list identifies a device, so the call acts only on the device
        /// object it is made through.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(20)]
        void AnswerCall();
    }

    /// <summary>
    /// Collection of device ids that also supports foreach. Add is given an id while Remove is
    /// given an index, so removing a known id first means finding its position by enumerating.
    /// SetOrder pairs an id with a new order value.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType((short)4288)]
    [System.Runtime.InteropServices.Guid("2F0F813F-4CE9-443E-8CA1-738CFAEEE149")]
    public interface IFaxDeviceIds : System.Collections.IEnumerable {
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. The COM object returns an IEnumVARIANT, and
        /// EnumeratorToEnumVariantMarshaler wraps it as an IEnumerator so foreach works. The new
        /// modifier hides IEnumerable.GetEnumerator so that this marshaled version is the one
        /// called. Items arrive as object and need a cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void Add([System.Runtime.InteropServices.In] int lDeviceId);

        /// <summary>
        /// lIndex is a position in the collection, unlike the id that Add takes. An int passed by
        /// the wrong meaning still marshals without complaint, since both are plain 32-bit values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void Remove([System.Runtime.InteropServices.In] int lIndex);

        /// <summary>
        /// Both arguments are 32-bit ints passed by value. By parameter name, the first identifies
        /// the device by id and the second is the order value to assign.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void SetOrder([System.Runtime.InteropServices.In] int lDeviceId, [System.Runtime.InteropServices.In] int lNewOrder);
    }

    /// <summary>
    /// Declares nothing besides the enumerator, so its items are reached only with foreach and then
    /// cast from object.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType((short)4288)]
    [System.Runtime.InteropServices.Guid("9FB76F62-4C7E-43A5-B6FD-502893F7E13E")]
    public interface IFaxDeviceProviders : System.Collections.IEnumerable {
        /// <summary>
        /// Uses the same NEWENUM marshaling as IFaxDeviceIds. On an empty collection the wrapped
        /// enumerator's first MoveNext returns false, so a foreach body never runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Device collection that offers both foreach enumeration and a direct lookup by id.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType((short)4288)]
    [System.Runtime.InteropServices.Guid("9E46783E-F34F-482E-A360-0416BECBBD96")]
    public interface IFaxDevices : System.Collections.IEnumerable {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// SpecialName gives this the naming of a property getter, but this interface declares no
        /// property, so C# callers invoke get_ItemById directly. lId is a device id, and the
        /// FaxDevice comes back as an interface pointer wrapped by the runtime.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialName]
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FaxDevice get_ItemById([System.Runtime.InteropServices.In] int lId);
    }

    /// <summary>
    /// Describes one fax to send: text properties, a sender and a recipient list reached through
    /// getters, a cover page type, and two ways to submit. Flags 4160 are FDispatchable and FDual
    /// without FNonExtensible. A property's get and set take separate vtable slots that share the
    /// property's DispId.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    [System.Runtime.InteropServices.Guid("B207A246-09E3-4A4E-A7DC-FEA31D29458F")]
    public interface IFaxDocument {
        /// <summary>
        /// Every string property here marshals as BSTR in both directions. Each C# read or
        /// assignment is one COM call, not a cached field access.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        string Body {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(1)] [param: System.Runtime.InteropServices.In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }

        /// <summary>
        /// Get-only, so callers fill in the returned FaxSender's properties in place instead of
        /// assigning a new sender object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        FaxSender Sender {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(2)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;
        }

        /// <summary>
        /// Also get-only, so recipients are added and removed through the returned FaxRecipients
        /// collection rather than by replacing it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        FaxRecipients Recipients {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(3)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get;
        }

        [System.Runtime.InteropServices.DispId(4)]
        string CoverPage {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(4)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(4)] [param: System.Runtime.InteropServices.In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }

        [System.Runtime.InteropServices.DispId(5)]
        string Subject {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(5)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(5)] [param: System.Runtime.InteropServices.In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }

        [System.Runtime.InteropServices.DispId(6)]
        string Note {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(6)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(6)] [param: System.Runtime.InteropServices.In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }

        /// <summary>
        /// The enum travels as its underlying integer with no MarshalAs. It is a separate property
        /// from the CoverPage string above, so each is set on its own.
        /// </summary>
        [System.Runtime.InteropServices.DispId(11)]
        FAX_COVERPAGE_TYPE_ENUM CoverPageType {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(11)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(11)] [param: System.Runtime.InteropServices.In] set;
        }

        /// <summary>
        /// Takes the server as a name string. The VARIANT result is returned as object, and the COM
        /// object decides its runtime type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(17)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object Submit([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrFaxServerName);

        /// <summary>
        /// Takes a FaxServer object instead of a name. FaxServer shares IFaxServer's Guid and has a
        /// CoClass, so an object made with new FaxServer() can be passed here directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(18)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object ConnectedSubmit([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FaxServer pFaxServer);
    }

    /// <summary>
    /// Declares only a Refresh and Save pair. Neither takes arguments, so both act on state kept in
    /// the COM object, and this interface exposes none of that state itself.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType((short)4288)]
    [System.Runtime.InteropServices.Guid("0880D965-20E8-42E4-8E17-944F192CAAD4")]
    public interface IFaxEventLogging {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        void Refresh();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        void Save();
    }

    /// <summary>
    /// Inbound routing entry point: each getter returns a collection interface that is walked with
    /// foreach.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType((short)4288)]
    [System.Runtime.InteropServices.Guid("8148C20F-9D52-45B1-BF96-38FC12713527")]
    public interface IFaxInboundRouting {
        /// <summary>
        /// Declared as a method, not a property, so each call crosses into COM again and returns a
        /// fresh runtime callable wrapper around the interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FaxInboundRoutingExtensions GetExtensions();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FaxInboundRoutingMethods GetMethods();
    }

    /// <summary>
    /// Connection object: Connect takes a server name as a BSTR and Disconnect takes nothing. The
    /// FaxServer coclass interface at the end of the namespace shares this Guid and is how callers
    /// create it.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    [System.Runtime.InteropServices.Guid("475B6469-90A5-4878-A577-17A86E8E3462")]
    public interface IFaxServer {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void Connect([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string bstrServerName);

        /// <summary>
        /// DispId 17 is only the IDispatch number. Managed calls reach this through the vtable slot
        /// that follows Connect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(17)]
        void Disconnect();
    }

    /// <summary>
    /// FaxInboundRoutingExtensions, which IFaxInboundRouting.GetExtensions returns, derives from
    /// this interface, so a foreach over that result uses the enumerator below.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    [System.Runtime.InteropServices.Guid("2F6C9673-7B26-42DE-8EB0-915DCD2A4F4C")]
    public interface IFaxInboundRoutingExtensions : System.Collections.IEnumerable {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Item-level interface that carries only Refresh and Save. FaxInboundRoutingMethod below
    /// shares its Guid and is creatable through CoClass.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    [System.Runtime.InteropServices.Guid("45700061-AD9D-4776-A8C4-64065492CF4B")]
    public interface IFaxInboundRoutingMethod {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        void Refresh();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        void Save();
    }

    /// <summary>
    /// Guid comes before TypeLibType here, but attribute order has no effect on the interface or
    /// its IID.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("783FCA10-8908-4473-9D69-F67FBEA0C6B9")]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    public interface IFaxInboundRoutingMethods : System.Collections.IEnumerable {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Besides Refresh and Save, offers two ways to reach messages: an iterator that takes a
    /// prefetch size, or a lookup by message id string.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("76062CC7-F714-4FBD-AA06-ED6E4A4B70F3")]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    public interface IFaxIncomingArchive {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        void Refresh();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        void Save();

        /// <summary>
        /// lPrefetchSize has a C# default of 100. The default is compiled into each call site, so
        /// GetMessages() with no argument passes 100 to the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FaxIncomingMessageIterator GetMessages([System.Runtime.InteropServices.In] int lPrefetchSize = (int)100);

        /// <summary>
        /// The message id is a string, not an integer, and the message comes back as an interface
        /// pointer typed FaxIncomingMessage.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FaxIncomingMessage GetMessage(
            [System.Runtime.InteropServices.In]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            string bstrMessageId);
    }

    /// <summary>
    /// Handle to one job with Cancel, Refresh and CopyTiff. None of them takes a job id, so all
    /// three act on the job this pointer refers to.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    [System.Runtime.InteropServices.Guid("207529E6-654A-4916-9F88-4D232EE8A107")]
    public interface IFaxIncomingJob {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(17)]
        void Cancel();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(18)]
        void Refresh();

        /// <summary>
        /// bstrTiffPath is passed through as a BSTR with no checks in managed code. Any failure the
        /// COM object reports arrives as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(19)]
        void CopyTiff(
            [System.Runtime.InteropServices.In]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            string bstrTiffPath);
    }

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("011F04E9-4FD6-4C23-9513-B6B66BB26BE9")]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    public interface IFaxIncomingJobs : System.Collections.IEnumerable {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Message handle with CoClass support, declaring CopyTiff with a target path and a Delete that
    /// takes nothing.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("7CAB88FA-2EF9-4851-B2F3-1D148FED8447")]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    public interface IFaxIncomingMessage {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        void CopyTiff(
            [System.Runtime.InteropServices.In]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            string bstrTiffPath);

        /// <summary>
        /// Takes no id, so it acts on the message this interface pointer was obtained for.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(13)]
        void Delete();
    }

    /// <summary>
    /// MoveFirst and MoveNext return nothing, so the position lives inside the COM object. Each
    /// call changes the position seen by every holder of this same reference.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("FD73ECC4-6F06-4F52-82A8-F7BA06AE3108")]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    public interface IFaxIncomingMessageIterator {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void MoveFirst();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        void MoveNext();
    }

    /// <summary>
    /// Pairs queue-level Refresh and Save with job access: GetJobs returns an enumerable
    /// collection, and GetJob looks up one job by a string id.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("902E64EF-8FD8-4B75-9725-6014DF161545")]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    public interface IFaxIncomingQueue {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void Refresh();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void Save();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FaxIncomingJobs GetJobs();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FaxIncomingJob GetJob(
            [System.Runtime.InteropServices.In]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            string bstrJobId);
    }

    /// <summary>
    /// Outbound routing entry point. It uses the 4288 flags, unlike the 4160 of the groups and
    /// rules collections it returns.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType((short)4288)]
    [System.Runtime.InteropServices.Guid("25DC05A4-9909-41BD-A95B-7E5D1DEC1D43")]
    public interface IFaxOutboundRouting {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FaxOutboundRoutingGroups GetGroups();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FaxOutboundRoutingRules GetRules();
    }

    /// <summary>
    /// Named group collection: Add takes a name and returns the new group, and Remove takes a
    /// VARIANT index.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("235CBEF7-C2DE-4BFD-B8DA-75097C82C87F")]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    public interface IFaxOutboundRoutingGroups : System.Collections.IEnumerable {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// The returned FaxOutboundRoutingGroup declares no members. A caller can hold or pass it,
        /// or cast it to another interface the object supports, which the runtime does through
        /// QueryInterface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FaxOutboundRoutingGroup Add(
            [System.Runtime.InteropServices.In]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            string bstrName);

        /// <summary>
        /// vIndex is a VARIANT built from the boxed argument's runtime type, so an int arrives as
        /// VT_I4 and a string as VT_BSTR. Which forms are accepted is decided inside the COM
        /// object, and a rejected value surfaces as an exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void Remove(
            [System.Runtime.InteropServices.In]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            object vIndex);
    }

    /// <summary>
    /// Single rule object with Refresh and Save. FaxOutboundRoutingRule below is its counterpart
    /// that can be created through CoClass.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("E1F795D5-07C2-469F-B027-ACACC23219DA")]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    public interface IFaxOutboundRoutingRule {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        void Refresh();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        void Save();
    }

    /// <summary>
    /// Rule collection that can be addressed three ways: by enumeration, by a country and area code
    /// pair, or by position.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("DCEFA1E7-AE7D-4ED6-8521-369EDCCA5120")]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    public interface IFaxOutboundRoutingRules : System.Collections.IEnumerable {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// Both codes pass as 32-bit ints by value. The same pair is what RemoveByCountryAndArea
        /// below takes, so a rule found here can be removed with identical arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FaxOutboundRoutingRule ItemByCountryAndArea(
            [System.Runtime.InteropServices.In] int lCountryCode,
            [System.Runtime.InteropServices.In] int lAreaCode);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void RemoveByCountryAndArea(
            [System.Runtime.InteropServices.In] int lCountryCode,
            [System.Runtime.InteropServices.In] int lAreaCode);

        /// <summary>
        /// Removes by position rather than by the country and area pair used above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void Remove([System.Runtime.InteropServices.In] int lIndex);

        /// <summary>
        /// Five inputs, none optional. bUseDevice travels as a VARIANT_BOOL, and both bstrGroupName
        /// and lDeviceId are marshaled on every call, so callers must supply both whatever
        /// bUseDevice is.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FaxOutboundRoutingRule Add(
            [System.Runtime.InteropServices.In] int lCountryCode,
            [System.Runtime.InteropServices.In] int lAreaCode,
            [System.Runtime.InteropServices.In] bool bUseDevice,
            [System.Runtime.InteropServices.In]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            string bstrGroupName,
            [System.Runtime.InteropServices.In] int lDeviceId);
    }

    /// <summary>
    /// Mirrors IFaxIncomingArchive with the outgoing message types: the same DispIds 9 to 12 and
    /// the same prefetch default of 100.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("C9C28F40-8D80-4E53-810F-9A79919B49FD")]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    public interface IFaxOutgoingArchive {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        void Refresh();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(10)]
        void Save();

        /// <summary>
        /// As on the incoming archive, calling GetMessages() with no argument compiles in 100 at
        /// the call site.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FaxOutgoingMessageIterator GetMessages([System.Runtime.InteropServices.In] int lPrefetchSize = (int)100);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FaxOutgoingMessage GetMessage(
            [System.Runtime.InteropServices.In]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            string bstrMessageId);
    }

    /// <summary>
    /// Job control for outgoing jobs. Pause, Resume, Restart, Refresh and Cancel take no arguments
    /// and act on the job behind this pointer. Its coclass interface FaxOutgoingJob has no CoClass,
    /// so instances come from calls such as IFaxOutgoingQueue.GetJob.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("6356DAAD-6614-4583-BF7A-3AD67BBFC71C")]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    public interface IFaxOutgoingJob {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(26)]
        void Pause();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(27)]
        void Resume();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(28)]
        void Restart();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(29)]
        void CopyTiff(
            [System.Runtime.InteropServices.In]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            string bstrTiffPath);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(30)]
        void Refresh();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(31)]
        void Cancel();
    }

    /// <summary>
    /// Enumeration-only job collection that IFaxOutgoingQueue.GetJobs returns through the
    /// FaxOutgoingJobs interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("2C56D8E6-8C2F-4573-944C-E505F8F5AEED")]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    public interface IFaxOutgoingJobs : System.Collections.IEnumerable {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Has the same CopyTiff and Delete pair as IFaxIncomingMessage, under DispIds 18 and 19
    /// instead of 12 and 13.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("F0EA35DE-CAA5-4A7C-82C7-2B60BA5F2BE2")]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    public interface IFaxOutgoingMessage {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(18)]
        void CopyTiff(
            [System.Runtime.InteropServices.In]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            string bstrTiffPath);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(19)]
        void Delete();
    }

    /// <summary>
    /// Same two-method iterator shape as IFaxIncomingMessageIterator, with the matching DispIds 4
    /// and 5, so its position is likewise held inside the COM object.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("F5EC5D4F-B840-432F-9980-112FE42A9B7A")]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    public interface IFaxOutgoingMessageIterator {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void MoveFirst();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        void MoveNext();
    }

    /// <summary>
    /// Counterpart of IFaxIncomingQueue. Its DispIds start at 11 instead of 2, yet the declaration
    /// order Refresh, Save, GetJobs, GetJob is the same.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("80B1DF24-D9AC-4333-B373-487CEDC80CE5")]
    [System.Runtime.InteropServices.TypeLibType((short)4160)]
    public interface IFaxOutgoingQueue {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(11)]
        void Refresh();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(12)]
        void Save();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(13)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FaxOutgoingJobs GetJobs();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(14)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FaxOutgoingJob GetJob(
            [System.Runtime.InteropServices.In]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            string bstrJobId);
    }

    /// <summary>
    /// Settings interface with only Refresh and Save, using the non-extensible dual flags.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType((short)4288)]
    [System.Runtime.InteropServices.Guid("378EFAEB-5FCB-4AFB-B2EE-E16E80614487")]
    public interface IFaxReceiptOptions {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        void Refresh();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(9)]
        void Save();
    }

    /// <summary>
    /// Recipient list returned by the IFaxDocument.Recipients getter. Entries are added by fax
    /// number and removed by index.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("B9C9DE5A-894E-4492-9FA3-08C627C11D5D")]
    [System.Runtime.InteropServices.TypeLibType((short)4288)]
    public interface IFaxRecipients : System.Collections.IEnumerable {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// bstrRecipientName is optional in C#, and its default is compiled into each call site
        /// that omits it. The new entry comes back as a FaxRecipient, which declares no members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FaxRecipient Add(
            [System.Runtime.InteropServices.In]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            string bstrFaxNumber,
            [System.Runtime.InteropServices.In]
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            string bstrRecipientName = "");

        /// <summary>
        /// Removal is by position, not by number or name, so finding an entry by its number means
        /// enumerating the collection first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void Remove([System.Runtime.InteropServices.In] int lIndex);
    }

    /// <summary>
    /// Declares only a Refresh and Save pair with no arguments.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType((short)4288)]
    [System.Runtime.InteropServices.Guid("77B508C1-09C0-47A2-91EB-FCE7FDF2690E")]
    public interface IFaxSecurity {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void Refresh();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void Save();
    }

    /// <summary>
    /// Sender details read and written as BSTR properties, plus a pair of calls that load or store
    /// a default sender. The FaxSender returned by IFaxDocument.Sender carries these members.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.TypeLibType((short)4288)]
    [System.Runtime.InteropServices.Guid("0D879D7D-F57A-4CC6-A6F9-3EE5D527B46A")]
    public interface IFaxSender {
        [System.Runtime.InteropServices.DispId(3)]
        string Company {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(3)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(3)] [param: System.Runtime.InteropServices.In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }

        [System.Runtime.InteropServices.DispId(9)]
        string Name {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(9)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(9)] [param: System.Runtime.InteropServices.In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }

        [System.Runtime.InteropServices.DispId(11)]
        string OfficePhone {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(11)] [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [System.Runtime.InteropServices.DispId(11)] [param: System.Runtime.InteropServices.In] [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set;
        }

        /// <summary>
        /// Neither this nor SaveDefaultSender takes or returns a value. Their only effect visible
        /// through this interface is therefore on the Company, Name and OfficePhone properties.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(17)]
        void LoadDefaultSender();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(18)]
        void SaveDefaultSender();
    }

    /// <summary>
    /// The coclass interfaces: each takes its default interface's Guid, and those whose class is
    /// declared in Interop.FAXCOMEXLib.cs name it in CoClass, so `new FaxServer()` creates a
    /// FaxServerClass. They add no members of their own.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("4B106F97-3DF5-40F2-BC3C-44CB8115EBDF")]
    [System.Runtime.InteropServices.CoClass(typeof(FaxActivityClass))]
    public interface FaxActivity : IFaxActivity {
    }

    /// <summary>
    /// Like the other coclass interfaces here, it extends its I-interface and reuses that
    /// interface's Guid, so a cast between the two asks the COM object for the same IID.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("1E29078B-5A69-497B-9592-49B7E7FADDB5")]
    [System.Runtime.InteropServices.CoClass(typeof(FaxActivityLoggingClass))]
    public interface FaxActivityLogging : IFaxActivityLogging {
    }

    /// <summary>
    /// Has a CoClass, so new FaxDevice() compiles. FaxDevices.get_ItemById also returns this type.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("49306C59-B52E-4867-9DF4-CA5841C956D0")]
    [System.Runtime.InteropServices.CoClass(typeof(FaxDeviceClass))]
    public interface FaxDevice : IFaxDevice {
    }

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("2F0F813F-4CE9-443E-8CA1-738CFAEEE149")]
    [System.Runtime.InteropServices.CoClass(typeof(FaxDeviceIdsClass))]
    public interface FaxDeviceIds : IFaxDeviceIds {
    }

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("9FB76F62-4C7E-43A5-B6FD-502893F7E13E")]
    [System.Runtime.InteropServices.CoClass(typeof(FaxDeviceProvidersClass))]
    public interface FaxDeviceProviders : IFaxDeviceProviders {
    }

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("9E46783E-F34F-482E-A360-0416BECBBD96")]
    [System.Runtime.InteropServices.CoClass(typeof(FaxDevicesClass))]
    public interface FaxDevices : IFaxDevices {
    }

    /// <summary>
    /// Creatable with new. Its Sender and Recipients getters return FaxSender and FaxRecipients,
    /// which are declared near the end of the namespace and have no CoClass.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("B207A246-09E3-4A4E-A7DC-FEA31D29458F")]
    [System.Runtime.InteropServices.CoClass(typeof(FaxDocumentClass))]
    public interface FaxDocument : IFaxDocument {
    }

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("0880D965-20E8-42E4-8E17-944F192CAAD4")]
    [System.Runtime.InteropServices.CoClass(typeof(FaxEventLoggingClass))]
    public interface FaxEventLogging : IFaxEventLogging {
    }

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("8148C20F-9D52-45B1-BF96-38FC12713527")]
    [System.Runtime.InteropServices.CoClass(typeof(FaxInboundRoutingClass))]
    public interface FaxInboundRouting : IFaxInboundRouting {
    }

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("2F6C9673-7B26-42DE-8EB0-915DCD2A4F4C")]
    [System.Runtime.InteropServices.CoClass(typeof(FaxInboundRoutingExtensionsClass))]
    public interface FaxInboundRoutingExtensions : IFaxInboundRoutingExtensions {
    }

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("45700061-AD9D-4776-A8C4-64065492CF4B")]
    [System.Runtime.InteropServices.CoClass(typeof(FaxInboundRoutingMethodClass))]
    public interface FaxInboundRoutingMethod : IFaxInboundRoutingMethod {
    }

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("783FCA10-8908-4473-9D69-F67FBEA0C6B9")]
    [System.Runtime.InteropServices.CoClass(typeof(FaxInboundRoutingMethodsClass))]
    public interface FaxInboundRoutingMethods : IFaxInboundRoutingMethods {
    }

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("76062CC7-F714-4FBD-AA06-ED6E4A4B70F3")]
    [System.Runtime.InteropServices.CoClass(typeof(FaxIncomingArchiveClass))]
    public interface FaxIncomingArchive : IFaxIncomingArchive {
    }

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("207529E6-654A-4916-9F88-4D232EE8A107")]
    [System.Runtime.InteropServices.CoClass(typeof(FaxIncomingJobClass))]
    public interface FaxIncomingJob : IFaxIncomingJob {
    }

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("011F04E9-4FD6-4C23-9513-B6B66BB26BE9")]
    [System.Runtime.InteropServices.CoClass(typeof(FaxIncomingJobsClass))]
    public interface FaxIncomingJobs : IFaxIncomingJobs {
    }

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("7CAB88FA-2EF9-4851-B2F3-1D148FED8447")]
    [System.Runtime.InteropServices.CoClass(typeof(FaxIncomingMessageClass))]
    public interface FaxIncomingMessage : IFaxIncomingMessage {
    }

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("FD73ECC4-6F06-4F52-82A8-F7BA06AE3108")]
    [System.Runtime.InteropServices.CoClass(typeof(FaxIncomingMessageIteratorClass))]
    public interface FaxIncomingMessageIterator : IFaxIncomingMessageIterator {
    }

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("902E64EF-8FD8-4B75-9725-6014DF161545")]
    [System.Runtime.InteropServices.CoClass(typeof(FaxIncomingQueueClass))]
    public interface FaxIncomingQueue : IFaxIncomingQueue {
    }

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("25DC05A4-9909-41BD-A95B-7E5D1DEC1D43")]
    [System.Runtime.InteropServices.CoClass(typeof(FaxOutboundRoutingClass))]
    public interface FaxOutboundRouting : IFaxOutboundRouting {
    }

    /// <summary>
    /// Extends no interface and declares no members. A reference to it can only be held, passed, or
    /// cast through QueryInterface to an interface the object implements.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("CA6289A1-7E25-4F87-9A0B-93365734962C")]
    public interface FaxOutboundRoutingGroup {
    }

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("235CBEF7-C2DE-4BFD-B8DA-75097C82C87F")]
    [System.Runtime.InteropServices.CoClass(typeof(FaxOutboundRoutingGroupsClass))]
    public interface FaxOutboundRoutingGroups : IFaxOutboundRoutingGroups {
    }

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("E1F795D5-07C2-469F-B027-ACACC23219DA")]
    [System.Runtime.InteropServices.CoClass(typeof(FaxOutboundRoutingRuleClass))]
    public interface FaxOutboundRoutingRule : IFaxOutboundRoutingRule {
    }

    /// <summary>
    /// Has no CoClass attribute, so new FaxOutboundRoutingRules() does not compile; an instance
    /// comes from IFaxOutboundRouting.GetRules.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("DCEFA1E7-AE7D-4ED6-8521-369EDCCA5120")]
    public interface FaxOutboundRoutingRules : IFaxOutboundRoutingRules {
    }

    /// <summary>
    /// Also has no CoClass. It is reached through IFaxOutgoingQueue.GetJob, or by casting the items
    /// from a FaxOutgoingJobs enumeration.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("6356DAAD-6614-4583-BF7A-3AD67BBFC71C")]
    public interface FaxOutgoingJob : IFaxOutgoingJob {
    }

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("2C56D8E6-8C2F-4573-944C-E505F8F5AEED")]
    public interface FaxOutgoingJobs : IFaxOutgoingJobs {
    }

    /// <summary>
    /// Returned by IFaxOutgoingArchive.GetMessage. Without a CoClass it cannot be created with new.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("F0EA35DE-CAA5-4A7C-82C7-2B60BA5F2BE2")]
    public interface FaxOutgoingMessage : IFaxOutgoingMessage {
    }

    /// <summary>
    /// Returned by IFaxOutgoingArchive.GetMessages. Its MoveFirst and MoveNext come from the
    /// inherited interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("F5EC5D4F-B840-432F-9980-112FE42A9B7A")]
    public interface FaxOutgoingMessageIterator : IFaxOutgoingMessageIterator {
    }

    /// <summary>
    /// Empty like FaxOutboundRoutingGroup, so the object that IFaxRecipients.Add returns exposes
    /// members only after a cast to an interface it implements.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("9A3DA3A0-538D-42B6-9444-AAA57D0CE2BC")]
    public interface FaxRecipient {
    }

    /// <summary>
    /// Returned by the IFaxDocument.Recipients getter. Without a CoClass it cannot be created with
    /// new.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("B9C9DE5A-894E-4492-9FA3-08C627C11D5D")]
    public interface FaxRecipients : IFaxRecipients {
    }

    /// <summary>
    /// Returned by the IFaxDocument.Sender getter. It inherits the BSTR properties and the
    /// default-sender calls from IFaxSender.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("0D879D7D-F57A-4CC6-A6F9-3EE5D527B46A")]
    public interface FaxSender : IFaxSender {
    }

    /// <summary>
    /// IFaxDocument.ConnectedSubmit takes this type, so the object created from it can be passed to
    /// that call without any conversion.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("475B6469-90A5-4878-A577-17A86E8E3462")]
    [System.Runtime.InteropServices.CoClass(typeof(FaxServerClass))]
    public interface FaxServer : IFaxServer {
    }
}
