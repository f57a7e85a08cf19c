/*
 * Exposes a Java manager class and its two nested Java enums to .NET through JNI, so managed code
 * can create the Java object, call its methods and read its fields. Each member looks up its Java
 * class, field or method ID on first use, keeps it in a static IntPtr, and then forwards the call
 * through JNIEnv. The enum wrappers only read static constants and an int from getValue. The
 * manager also works in the other direction: each virtual member has a Get…Handler and n_… pair,
 * so a Java call can reach a managed subclass override. On the managed side, each call chooses a
 * virtual or a nonvirtual JNI call by comparing GetType() with ThresholdType.
 */
using System;
using Android.Runtime;

#pragma warning disable 1591

namespace Com.Aldezo.Admobbindinglib {
	public partial class AdmobManager {
		/// <summary>
		/// Wraps a Java enum whose instances are never created from .NET. DoNotGenerateAcw stops
		/// the build from emitting a Java class for this type, because the Java type named in the
		/// attribute already exists. The only constructor is internal, for the runtime to use when
		/// it wraps a Java constant.
		/// </summary>
		[Register ("com/aldezo/admobbindinglib/AdmobManager$Adapters", DoNotGenerateAcw = true)]
		public sealed class Adapters : global::Java.Lang.Enum {

			/// <summary>
			/// Cached JNI reference to the Java enum class. It stays IntPtr.Zero until class_ref is
			/// first read, and FindClass fills it in through the ref parameter.
			/// </summary>
			internal static IntPtr java_class_handle;
			/// <summary>
			/// Looks up the Java class on the first read and returns the cached handle after that,
			/// so every field and method ID below is resolved against the same class reference. The
			/// name must match the Java binary name exactly, with $ before the nested class, or the
			/// lookup fails at run time.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/aldezo/admobbindinglib/AdmobManager$Adapters", ref java_class_handle);
				}
			}

			/// <summary>
			/// Reports the Java class this wrapper binds, taken from class_ref.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Reports the exact .NET type bound to that Java class. Because the type is sealed,
			/// GetType() always equals this value.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (Adapters); }
			}

			/// <summary>
			/// Static field IDs, one per Java enum constant. Each stays IntPtr.Zero until its
			/// property is first read, and one lookup per constant is enough because a JNI field ID
			/// stays valid while its class is loaded.
			/// </summary>
			static IntPtr AdColony_jfieldId;
			static IntPtr AppLovin_jfieldId;
			static IntPtr Chartboost_jfieldId;
			static IntPtr Count_jfieldId;
			static IntPtr Fyber_jfieldId;
			static IntPtr HyprMx_jfieldId;
			static IntPtr InMobi_jfieldId;
			static IntPtr Unity_jfieldId;
			static IntPtr Vungle_jfieldId;
			/// <summary>
			/// Method ID of Java getValue(). It is resolved on the first read of Value and then
			/// shared by every constant of this enum.
			/// </summary>
			static IntPtr id_getValue;
			/// <summary>
			/// Each constant property reads the Java static field of the same name and returns its
			/// managed wrapper. The Register name and the type signature must match the Java
			/// declaration, because a mismatch is only caught at run time by the JNI lookup.
			/// </summary>
			[Register ("AdColony")]
			public static global::Com.Aldezo.Admobbindinglib.AdmobManager.Adapters AdColony {
				// Nothing is cached at the object level: each read fetches the static field again,
				// and GetObject maps it to a managed wrapper.
				get {
					// A zero ID means the lookup has not run yet, so it runs only on the first
					// read.
					if (AdColony_jfieldId == IntPtr.Zero)
						AdColony_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AdColony", "Lcom/aldezo/admobbindinglib/AdmobManager$Adapters;");
					// The jobject returned is a JNI local reference that this getter now owns.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AdColony_jfieldId);
					// TransferLocalRef hands that local reference to GetObject, which releases it
					// after mapping it to a wrapper, so repeated reads do not pile up local
					// references.
					return global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager.Adapters> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Uses the same lazy lookup and reference handoff as the constant property above, for
			/// the field named in this Register attribute.
			/// </summary>
			[Register ("AppLovin")]
			public static global::Com.Aldezo.Admobbindinglib.AdmobManager.Adapters AppLovin {
				get {
					// This field ID has its own cache slot. Sharing one slot between constants
					// would make every getter read the same Java field.
					if (AppLovin_jfieldId == IntPtr.Zero)
						AppLovin_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "AppLovin", "Lcom/aldezo/admobbindinglib/AdmobManager$Adapters;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, AppLovin_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager.Adapters> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Works the same way; only the field name string differs from its neighbours.
			/// </summary>
			[Register ("Chartboost")]
			public static global::Com.Aldezo.Admobbindinglib.AdmobManager.Adapters Chartboost {
				get {
					if (Chartboost_jfieldId == IntPtr.Zero)
						Chartboost_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Chartboost", "Lcom/aldezo/admobbindinglib/AdmobManager$Adapters;");
					// Reads the static field from class_ref, not from an instance, so no enum
					// object is needed to get a constant.
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Chartboost_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager.Adapters> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Count is read exactly like the other constants. It is one more enum object taken
			/// from a static field, not a number worked out here, and its int comes from Value.
			/// </summary>
			[Register ("Count")]
			public static global::Com.Aldezo.Admobbindinglib.AdmobManager.Adapters Count {
				get {
					if (Count_jfieldId == IntPtr.Zero)
						Count_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Count", "Lcom/aldezo/admobbindinglib/AdmobManager$Adapters;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Count_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager.Adapters> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same pattern again; the Java name in Register and the string passed to
			/// GetStaticFieldID must stay identical.
			/// </summary>
			[Register ("Fyber")]
			public static global::Com.Aldezo.Admobbindinglib.AdmobManager.Adapters Fyber {
				get {
					if (Fyber_jfieldId == IntPtr.Zero)
						Fyber_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Fyber", "Lcom/aldezo/admobbindinglib/AdmobManager$Adapters;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Fyber_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager.Adapters> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same pattern. The casing of the C# name and of the Java name match letter for letter
			/// here, and it is the Java one the lookup depends on.
			/// </summary>
			[Register ("HyprMx")]
			public static global::Com.Aldezo.Admobbindinglib.AdmobManager.Adapters HyprMx {
				get {
					if (HyprMx_jfieldId == IntPtr.Zero)
						HyprMx_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HyprMx", "Lcom/aldezo/admobbindinglib/AdmobManager$Adapters;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, HyprMx_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager.Adapters> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same pattern for the next constant.
			/// </summary>
			[Register ("InMobi")]
			public static global::Com.Aldezo.Admobbindinglib.AdmobManager.Adapters InMobi {
				get {
					if (InMobi_jfieldId == IntPtr.Zero)
						InMobi_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "InMobi", "Lcom/aldezo/admobbindinglib/AdmobManager$Adapters;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, InMobi_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager.Adapters> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same pattern. The C# property name only matters to managed callers; JNI sees only
			/// the Java name.
			/// </summary>
			[Register ("Unity")]
			public static global::Com.Aldezo.Admobbindinglib.AdmobManager.Adapters Unity {
				get {
					if (Unity_jfieldId == IntPtr.Zero)
						Unity_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Unity", "Lcom/aldezo/admobbindinglib/AdmobManager$Adapters;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Unity_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager.Adapters> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Last constant of this enum, read the same way.
			/// </summary>
			[Register ("Vungle")]
			public static global::Com.Aldezo.Admobbindinglib.AdmobManager.Adapters Vungle {
				get {
					if (Vungle_jfieldId == IntPtr.Zero)
						Vungle_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Vungle", "Lcom/aldezo/admobbindinglib/AdmobManager$Adapters;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Vungle_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager.Adapters> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.aldezo.admobbindinglib']/class[@name='AdmobManager$Adapters']/method[@name='getValue' and count(parameter)=0]"
			public int Value {
				// Ties the getter to Java getValue with JNI signature ()I, meaning no arguments
				// and an int result.
				[Register ("getValue", "()I", "GetGetValueHandler")]
				get {
					// The ID is resolved once against class_ref and then reused for every
					// constant, because JNI dispatches the call on the object in Handle.
					if (id_getValue == IntPtr.Zero)
						id_getValue = JNIEnv.GetMethodID (class_ref, "getValue", "()I");
					// Calls getValue on this constant's Java object and returns whatever int the
					// Java enum defines for it, with no checking or mapping here.
					return JNIEnv.CallIntMethod (Handle, id_getValue);
				}
			}

			/// <summary>
			/// The runtime calls this when GetObject wraps a Java reference, such as those returned
			/// by the constant getters. transfer tells the wrapper whether it takes ownership of
			/// javaReference.
			/// </summary>
			internal Adapters (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}

namespace Com.Aldezo.Admobbindinglib {
	public partial class AdmobManager {
		/// <summary>
		/// A second Java enum, bound the same way as Adapters: static constants read through JNI,
		/// plus an int from getValue.
		/// </summary>
		[Register ("com/aldezo/admobbindinglib/AdmobManager$AdvertResult", DoNotGenerateAcw = true)]
		public sealed class AdvertResult : global::Java.Lang.Enum {

			/// <summary>
			/// This enum keeps its own class handle and IDs, separate from the ones in Adapters.
			/// </summary>
			internal static IntPtr java_class_handle;
			/// <summary>
			/// The path differs from the Adapters one only in the nested class name after $.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/aldezo/admobbindinglib/AdmobManager$AdvertResult", ref java_class_handle);
				}
			}

			/// <summary>
			/// Reports the Java class this wrapper binds.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Reports the exact .NET type; the class is sealed, so no subtype can differ from it.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (AdvertResult); }
			}

			/// <summary>
			/// Field IDs for the nine constants below, each filled in by its own getter on first
			/// read.
			/// </summary>
			static IntPtr Cancelled_jfieldId;
			static IntPtr CompletedSuccessfully_jfieldId;
			static IntPtr Error_FailedToPlay_jfieldId;
			static IntPtr Error_ManagerNotInitialized_jfieldId;
			static IntPtr Error_NotConnectedToNet_jfieldId;
			static IntPtr Error_VideosDepleted_jfieldId;
			static IntPtr None_jfieldId;
			static IntPtr Playing_jfieldId;
			static IntPtr PreparingToPlay_jfieldId;
			/// <summary>
			/// Kept apart from Adapters.id_getValue because a method ID belongs to the class it was
			/// looked up on.
			/// </summary>
			static IntPtr id_getValue;
			/// <summary>
			/// Each constant getter looks up its field ID once, reads the static field and wraps
			/// the returned local reference, as in Adapters.
			/// </summary>
			[Register ("Cancelled")]
			public static global::Com.Aldezo.Admobbindinglib.AdmobManager.AdvertResult Cancelled {
				get {
					// The lookup runs only while the cached ID is still zero.
					if (Cancelled_jfieldId == IntPtr.Zero)
						Cancelled_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Cancelled", "Lcom/aldezo/admobbindinglib/AdmobManager$AdvertResult;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Cancelled_jfieldId);
					// TransferLocalRef lets GetObject free the local reference once it has the
					// wrapper.
					return global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager.AdvertResult> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same pattern for the next constant.
			/// </summary>
			[Register ("CompletedSuccessfully")]
			public static global::Com.Aldezo.Admobbindinglib.AdmobManager.AdvertResult CompletedSuccessfully {
				get {
					if (CompletedSuccessfully_jfieldId == IntPtr.Zero)
						CompletedSuccessfully_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CompletedSuccessfully", "Lcom/aldezo/admobbindinglib/AdmobManager$AdvertResult;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CompletedSuccessfully_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager.AdvertResult> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The C# name drops the underscore, but the Register attribute and the
			/// GetStaticFieldID string keep the Java name Error_FailedToPlay. Only the C# name can
			/// be renamed freely.
			/// </summary>
			[Register ("Error_FailedToPlay")]
			public static global::Com.Aldezo.Admobbindinglib.AdmobManager.AdvertResult ErrorFailedToPlay {
				get {
					if (Error_FailedToPlay_jfieldId == IntPtr.Zero)
						Error_FailedToPlay_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Error_FailedToPlay", "Lcom/aldezo/admobbindinglib/AdmobManager$AdvertResult;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Error_FailedToPlay_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager.AdvertResult> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same renaming rule: C# ErrorManagerNotInitialized, Java Error_ManagerNotInitialized.
			/// </summary>
			[Register ("Error_ManagerNotInitialized")]
			public static global::Com.Aldezo.Admobbindinglib.AdmobManager.AdvertResult ErrorManagerNotInitialized {
				get {
					if (Error_ManagerNotInitialized_jfieldId == IntPtr.Zero)
						Error_ManagerNotInitialized_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Error_ManagerNotInitialized", "Lcom/aldezo/admobbindinglib/AdmobManager$AdvertResult;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Error_ManagerNotInitialized_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager.AdvertResult> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same renaming rule for the next error constant.
			/// </summary>
			[Register ("Error_NotConnectedToNet")]
			public static global::Com.Aldezo.Admobbindinglib.AdmobManager.AdvertResult ErrorNotConnectedToNet {
				get {
					if (Error_NotConnectedToNet_jfieldId == IntPtr.Zero)
						Error_NotConnectedToNet_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Error_NotConnectedToNet", "Lcom/aldezo/admobbindinglib/AdmobManager$AdvertResult;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Error_NotConnectedToNet_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager.AdvertResult> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same renaming rule. The field signature stays the enclosing enum type, as for every
			/// constant here.
			/// </summary>
			[Register ("Error_VideosDepleted")]
			public static global::Com.Aldezo.Admobbindinglib.AdmobManager.AdvertResult ErrorVideosDepleted {
				get {
					if (Error_VideosDepleted_jfieldId == IntPtr.Zero)
						Error_VideosDepleted_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Error_VideosDepleted", "Lcom/aldezo/admobbindinglib/AdmobManager$AdvertResult;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Error_VideosDepleted_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager.AdvertResult> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// None is read like the others; nothing in this wrapper treats it specially.
			/// </summary>
			[Register ("None")]
			public static global::Com.Aldezo.Admobbindinglib.AdmobManager.AdvertResult None {
				get {
					if (None_jfieldId == IntPtr.Zero)
						None_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "None", "Lcom/aldezo/admobbindinglib/AdmobManager$AdvertResult;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, None_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager.AdvertResult> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same pattern for Playing.
			/// </summary>
			[Register ("Playing")]
			public static global::Com.Aldezo.Admobbindinglib.AdmobManager.AdvertResult Playing {
				get {
					if (Playing_jfieldId == IntPtr.Zero)
						Playing_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "Playing", "Lcom/aldezo/admobbindinglib/AdmobManager$AdvertResult;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, Playing_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager.AdvertResult> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Same pattern for the last constant of this enum.
			/// </summary>
			[Register ("PreparingToPlay")]
			public static global::Com.Aldezo.Admobbindinglib.AdmobManager.AdvertResult PreparingToPlay {
				get {
					if (PreparingToPlay_jfieldId == IntPtr.Zero)
						PreparingToPlay_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PreparingToPlay", "Lcom/aldezo/admobbindinglib/AdmobManager$AdvertResult;");
					IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, PreparingToPlay_jfieldId);
					return global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager.AdvertResult> (__ret, JniHandleOwnership.TransferLocalRef);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.aldezo.admobbindinglib']/class[@name='AdmobManager$AdvertResult']/method[@name='getValue' and count(parameter)=0]"
			public int Value {
				// JNI signature ()I: no arguments, an int result.
				[Register ("getValue", "()I", "GetGetValueHandler")]
				get {
					// Resolved against this enum's class_ref, not the Adapters one.
					if (id_getValue == IntPtr.Zero)
						id_getValue = JNIEnv.GetMethodID (class_ref, "getValue", "()I");
					// Returns the Java int for this constant unchanged.
					return JNIEnv.CallIntMethod (Handle, id_getValue);
				}
			}

			/// <summary>
			/// For the runtime when it wraps Java references of this enum, such as the ones the
			/// getters return.
			/// </summary>
			internal AdvertResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}

namespace Com.Aldezo.Admobbindinglib {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.aldezo.admobbindinglib']/class[@name='AdmobManager']"
	[Register ("com/aldezo/admobbindinglib/AdmobManager", DoNotGenerateAcw = true)]
	public partial class AdmobManager : global::Java.Lang.Object
	{
		/// <summary>
		/// Protected wrapper over the Java instance field _isRewaraded, whose JNI type Z is
		/// boolean. Each get or set goes straight to the Java object, so nothing is cached on the
		/// managed side and any change made by Java code shows up at once.
		/// </summary>
		[Register ("_isRewaraded")]
		protected bool IsRewaraded {
			get {
				// Both accessors share one field ID, looked up by whichever accessor runs first.
				if (_isRewaraded_jfieldId == IntPtr.Zero)
					_isRewaraded_jfieldId = JNIEnv.GetFieldID (class_ref, "_isRewaraded", "Z");
				// Reads from the Java object in Handle, so the wrapper must still be bound to a
				// live Java peer.
				return JNIEnv.GetBooleanField (Handle, _isRewaraded_jfieldId);
			}
			// The setter repeats the ID check because it may be the first accessor to run.
			set {
				if (_isRewaraded_jfieldId == IntPtr.Zero)
					_isRewaraded_jfieldId = JNIEnv.GetFieldID (class_ref, "_isRewaraded", "Z");
				// SetField picks its boolean overload from the type of value and writes into the
				// Java field.
				JNIEnv.SetField (Handle, _isRewaraded_jfieldId, value);
			}
		}
		/// <summary>
		/// Declared after the property, which C# allows. It stays IntPtr.Zero until the first get
		/// or set.
		/// </summary>
		static IntPtr _isRewaraded_jfieldId;

		/// <summary>
		/// Cached JNI class reference for the manager class, filled in by the first read of
		/// class_ref.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every method and field ID of the manager is resolved against this class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/aldezo/admobbindinglib/AdmobManager", ref java_class_handle);
			}
		}

		/// <summary>
		/// Each virtual wrapper below uses this as the class for its nonvirtual call, so a managed
		/// subclass still reaches this class's Java implementation.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Each wrapper's dispatch test compares GetType() with this value. Equal means the object
		/// is exactly AdmobManager; anything else is a managed subclass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (AdmobManager); }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one. It is protected so that
		/// subclasses can pass a received handle up to it.
		/// </summary>
		protected AdmobManager (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Cached method ID of the Java no-argument constructor &lt;init&gt;()V, used only when
		/// creating an exact AdmobManager.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.aldezo.admobbindinglib']/class[@name='AdmobManager']/constructor[@name='AdmobManager' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public AdmobManager () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given IntPtr.Zero, so a nonzero Handle here means a Java
			// peer is already attached, and no new Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs the Java class matching GetType(), so that Java sees
				// the subclass and can route overridden methods back to .NET. The cached id_ctor
				// belongs to the base class and is not used on this path.
				if (GetType () != typeof (AdmobManager)) {
					// StartCreateInstance allocates the Java object and returns a local reference,
					// which SetHandle takes over through TransferLocalRef.
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					// FinishCreateInstance then runs the Java ()V constructor on that object.
					// Splitting creation in two sets the handle before the Java constructor runs,
					// so calls made from it can find this managed instance.
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// Exact-type path: the constructor ID is looked up once and reused for every later
				// instance.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Allocation and construction are split in the same way as on the subclass path.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				// The class and constructor ID passed here must be the ones used to allocate the
				// object.
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		/// <summary>
		/// Delegate for the Java-to-.NET direction of isInterstitialLoaded, built once when first
		/// asked for.
		/// </summary>
		static Delegate cb_isInterstitialLoaded;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on IsInterstitialLoaded names this method. When a managed
		/// subclass overrides the property, the runtime calls it and registers the returned
		/// delegate as the native body of the Java method.
		/// </summary>
		static Delegate GetIsInterstitialLoadedHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_IsInterstitialLoaded so that a managed
			// exception thrown inside is handled before it crosses back into Java.
			if (cb_isInterstitialLoaded == null)
				cb_isInterstitialLoaded = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInterstitialLoaded);
			return cb_isInterstitialLoaded;
		}

		/// <summary>
		/// Entry point that Java calls: jnienv is the JNI environment and native__this the Java
		/// object the method was called on.
		/// </summary>
		static bool n_IsInterstitialLoaded (IntPtr jnienv, IntPtr native__this)
		{
			// Uses DoNotTransfer because the JNI caller still owns native__this; GetObject only
			// finds or creates the managed peer.
			global::Com.Aldezo.Admobbindinglib.AdmobManager __this = global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property, which runs the subclass override when there is one.
			return __this.IsInterstitialLoaded;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for calls on exact AdmobManager instances only; the subclass path looks its ID
		/// up on each call.
		/// </summary>
		static IntPtr id_isInterstitialLoaded;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldezo.admobbindinglib']/class[@name='AdmobManager']/method[@name='isInterstitialLoaded' and count(parameter)=0]"
		public virtual bool IsInterstitialLoaded {
			// JNI signature ()Z: no arguments, a boolean result.
			[Register ("isInterstitialLoaded", "()Z", "GetIsInterstitialLoadedHandler")]
			get {
				// Looked up on class_ref at the first read and reused after that.
				if (id_isInterstitialLoaded == IntPtr.Zero)
					id_isInterstitialLoaded = JNIEnv.GetMethodID (class_ref, "isInterstitialLoaded", "()Z");
				// For the exact type this is a normal virtual JNI call. For a subclass it is a
				// nonvirtual call on ThresholdClass: a subclass's Java method is routed back to
				// the managed override, so a virtual call from here, as in
				// base.IsInterstitialLoaded, would come back into the override and recurse.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isInterstitialLoaded);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isInterstitialLoaded", "()Z"));
			}
		}

		/// <summary>
		/// Delegate cache for the isRewardedVideoLoaded callback.
		/// </summary>
		static Delegate cb_isRewardedVideoLoaded;
#pragma warning disable 0169
		/// <summary>
		/// Same handler pattern as GetIsInterstitialLoadedHandler, for isRewardedVideoLoaded.
		/// </summary>
		static Delegate GetIsRewardedVideoLoadedHandler ()
		{
			if (cb_isRewardedVideoLoaded == null)
				cb_isRewardedVideoLoaded = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsRewardedVideoLoaded);
			return cb_isRewardedVideoLoaded;
		}

		/// <summary>
		/// Called from Java with the JNI environment and the receiver; it returns the override's
		/// boolean to Java.
		/// </summary>
		static bool n_IsRewardedVideoLoaded (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer without taking over the caller's reference.
			global::Com.Aldezo.Admobbindinglib.AdmobManager __this = global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches to the virtual property, so a subclass override answers.
			return __this.IsRewardedVideoLoaded;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID, used only when the object is exactly AdmobManager.
		/// </summary>
		static IntPtr id_isRewardedVideoLoaded;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldezo.admobbindinglib']/class[@name='AdmobManager']/method[@name='isRewardedVideoLoaded' and count(parameter)=0]"
		public virtual bool IsRewardedVideoLoaded {
			[Register ("isRewardedVideoLoaded", "()Z", "GetIsRewardedVideoLoadedHandler")]
			get {
				// The ID is resolved once against class_ref.
				if (id_isRewardedVideoLoaded == IntPtr.Zero)
					id_isRewardedVideoLoaded = JNIEnv.GetMethodID (class_ref, "isRewardedVideoLoaded", "()Z");
				// On the nonvirtual path the method ID is resolved again on every call instead of
				// being cached.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isRewardedVideoLoaded);
				else
					return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isRewardedVideoLoaded", "()Z"));
			}
		}

		/// <summary>
		/// Delegate cache for the Java-to-.NET direction of init.
		/// </summary>
		static Delegate cb_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Handler for init(Context, String, String). The delegate type takes five IntPtr values
		/// (environment, receiver and one per Java argument) and returns nothing.
		/// </summary>
		static Delegate GetInit_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_);
			return cb_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java calls this with raw references; each one is converted before the virtual Init runs.
		/// </summary>
		static void n_Init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			// Finds the managed peer for the Java receiver without taking ownership.
			global::Com.Aldezo.Admobbindinglib.AdmobManager __this = global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Context argument without taking ownership of its reference.
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Copies the Java strings into .NET strings; the local references stay owned by the
			// caller.
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual Init, which runs the override when a subclass has one.
			__this.Init (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for init, keyed by its full parameter signature.
		/// </summary>
		static IntPtr id_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldezo.admobbindinglib']/class[@name='AdmobManager']/method[@name='init' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("init", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V", "GetInit_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void Init (global::Android.Content.Context p0, string p1, string p2)
		{
			// The signature string spells the three parameter types in JNI form, with V for a void
			// result, and must match the Java method exactly.
			if (id_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "init", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V");
			// Managed strings become new Java strings held by local references, created before the
			// try so that the finally can free them.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// Argument array on the stack, one JValue per Java parameter in declaration order;
				// unsafe is needed for stackalloc and the pointer.
				JValue* __args = stackalloc JValue [3];
				// The Context is passed by its existing Java handle, so no new reference is made
				// for it.
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				// Virtual call for the exact type, nonvirtual call for subclasses, for the same
				// recursion reason as IsInterstitialLoaded.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_init_Landroid_content_Context_Ljava_lang_String_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "init", "(Landroid/content/Context;Ljava/lang/String;Ljava/lang/String;)V"), __args);
			} finally {
				// Frees both string references whether or not the call threw. Without this, each
				// call would leave two local references alive until the native frame returns.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate cache for the four-argument Activity initializer.
		/// </summary>
		static Delegate cb_initAdColonyAdapter_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate takes six IntPtr values: environment, receiver, the Activity and three
		/// strings.
		/// </summary>
		static Delegate GetInitAdColonyAdapter_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_initAdColonyAdapter_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_initAdColonyAdapter_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_InitAdColonyAdapter_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
			return cb_initAdColonyAdapter_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts each raw argument before calling the virtual method.
		/// </summary>
		static void n_InitAdColonyAdapter_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			global::Com.Aldezo.Admobbindinglib.AdmobManager __this = global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The first argument is an Activity here, not a general Context as in Init.
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			// Passes the converted values on to the virtual method in their original order.
			__this.InitAdColonyAdapter (p0, p1, p2, p3);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for this initializer.
		/// </summary>
		static IntPtr id_initAdColonyAdapter_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldezo.admobbindinglib']/class[@name='AdmobManager']/method[@name='initAdColonyAdapter' and count(parameter)=4 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("initAdColonyAdapter", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetInitAdColonyAdapter_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void InitAdColonyAdapter (global::Android.App.Activity p0, string p1, string p2, string p3)
		{
			// The JNI signature lists one Activity and three String parameters.
			if (id_initAdColonyAdapter_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_initAdColonyAdapter_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "initAdColonyAdapter", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			// Creates three Java string local references, all freed in the finally below.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				// Four slots: the Activity handle followed by the three Java strings.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				__args [3] = new JValue (native_p3);
				// Same virtual or nonvirtual choice as the other wrappers.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_initAdColonyAdapter_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initAdColonyAdapter", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V"), __args);
			} finally {
				// Each string reference is deleted even if the Java call threw.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		/// <summary>
		/// Delegate cache for the three-argument Activity initializer.
		/// </summary>
		static Delegate cb_initChartboostAdapter_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate takes five IntPtr values: environment, receiver, Activity and two strings.
		/// </summary>
		static Delegate GetInitChartboostAdapter_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_initChartboostAdapter_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_initChartboostAdapter_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_InitChartboostAdapter_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_);
			return cb_initChartboostAdapter_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry point that turns raw references into managed values.
		/// </summary>
		static void n_InitChartboostAdapter_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Aldezo.Admobbindinglib.AdmobManager __this = global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// Passes the converted values on to the virtual method.
			__this.InitChartboostAdapter (p0, p1, p2);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for this initializer.
		/// </summary>
		static IntPtr id_initChartboostAdapter_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldezo.admobbindinglib']/class[@name='AdmobManager']/method[@name='initChartboostAdapter' and count(parameter)=3 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[Register ("initChartboostAdapter", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;)V", "GetInitChartboostAdapter_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void InitChartboostAdapter (global::Android.App.Activity p0, string p1, string p2)
		{
			// Resolved once against class_ref using the full signature.
			if (id_initChartboostAdapter_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_initChartboostAdapter_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "initChartboostAdapter", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;)V");
			// Two Java strings are created here and released in the finally.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// Three slots: the Activity handle followed by two strings.
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (native_p2);
				// Exact type calls virtually; a subclass calls the base Java method nonvirtually.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_initChartboostAdapter_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initChartboostAdapter", "(Landroid/app/Activity;Ljava/lang/String;Ljava/lang/String;)V"), __args);
			} finally {
				// Releases both string references on every path out of the try.
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		/// <summary>
		/// Delegate cache for the two-argument Activity initializer.
		/// </summary>
		static Delegate cb_initInmobiAdapter_Landroid_app_Activity_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate takes four IntPtr values: environment, receiver, Activity and one string.
		/// </summary>
		static Delegate GetInitInmobiAdapter_Landroid_app_Activity_Ljava_lang_String_Handler ()
		{
			if (cb_initInmobiAdapter_Landroid_app_Activity_Ljava_lang_String_ == null)
				cb_initInmobiAdapter_Landroid_app_Activity_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_InitInmobiAdapter_Landroid_app_Activity_Ljava_lang_String_);
			return cb_initInmobiAdapter_Landroid_app_Activity_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry point that converts one Activity and one string.
		/// </summary>
		static void n_InitInmobiAdapter_Landroid_app_Activity_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Com.Aldezo.Admobbindinglib.AdmobManager __this = global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.App.Activity p0 = global::Java.Lang.Object.GetObject<global::Android.App.Activity> (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method with the converted values.
			__this.InitInmobiAdapter (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for this initializer.
		/// </summary>
		static IntPtr id_initInmobiAdapter_Landroid_app_Activity_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldezo.admobbindinglib']/class[@name='AdmobManager']/method[@name='initInmobiAdapter' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='java.lang.String']]"
		[Register ("initInmobiAdapter", "(Landroid/app/Activity;Ljava/lang/String;)V", "GetInitInmobiAdapter_Landroid_app_Activity_Ljava_lang_String_Handler")]
		public virtual unsafe void InitInmobiAdapter (global::Android.App.Activity p0, string p1)
		{
			// Signature (Activity, String) returning void.
			if (id_initInmobiAdapter_Landroid_app_Activity_Ljava_lang_String_ == IntPtr.Zero)
				id_initInmobiAdapter_Landroid_app_Activity_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "initInmobiAdapter", "(Landroid/app/Activity;Ljava/lang/String;)V");
			// Only one Java string needs creating and freeing here.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Two slots: the Activity handle, then the string.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				// Same dispatch choice as the other wrappers.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_initInmobiAdapter_Landroid_app_Activity_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initInmobiAdapter", "(Landroid/app/Activity;Ljava/lang/String;)V"), __args);
			} finally {
				// Releases the single string reference, even on failure.
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Delegate cache for initTestDevice.
		/// </summary>
		static Delegate cb_initTestDevice_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate takes three IntPtr values: environment, receiver and the string argument.
		/// </summary>
		static Delegate GetInitTestDevice_Ljava_lang_String_Handler ()
		{
			if (cb_initTestDevice_Ljava_lang_String_ == null)
				cb_initTestDevice_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_InitTestDevice_Ljava_lang_String_);
			return cb_initTestDevice_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry point that converts its one string argument.
		/// </summary>
		static void n_InitTestDevice_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Aldezo.Admobbindinglib.AdmobManager __this = global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual InitTestDevice.
			__this.InitTestDevice (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for initTestDevice.
		/// </summary>
		static IntPtr id_initTestDevice_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldezo.admobbindinglib']/class[@name='AdmobManager']/method[@name='initTestDevice' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("initTestDevice", "(Ljava/lang/String;)V", "GetInitTestDevice_Ljava_lang_String_Handler")]
		public virtual unsafe void InitTestDevice (string p0)
		{
			// Signature (String) returning void.
			if (id_initTestDevice_Ljava_lang_String_ == IntPtr.Zero)
				id_initTestDevice_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "initTestDevice", "(Ljava/lang/String;)V");
			// The string argument becomes a local Java reference owned by this method.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				// With a single argument, the array holds one JValue.
				__args [0] = new JValue (native_p0);
				// Virtual call for the exact type, nonvirtual otherwise.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_initTestDevice_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initTestDevice", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Frees the string reference on every exit path.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for initVungleAdapter.
		/// </summary>
		static Delegate cb_initVungleAdapter_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate takes three IntPtr values: environment, receiver and one string.
		/// </summary>
		static Delegate GetInitVungleAdapter_Ljava_lang_String_Handler ()
		{
			if (cb_initVungleAdapter_Ljava_lang_String_ == null)
				cb_initVungleAdapter_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_InitVungleAdapter_Ljava_lang_String_);
			return cb_initVungleAdapter_Ljava_lang_String_;
		}

		/// <summary>
		/// Java entry point for initVungleAdapter; converts its string and forwards the call.
		/// </summary>
		static void n_InitVungleAdapter_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Aldezo.Admobbindinglib.AdmobManager __this = global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// Runs the managed override if a subclass has one.
			__this.InitVungleAdapter (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID, resolved on first use.
		/// </summary>
		static IntPtr id_initVungleAdapter_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldezo.admobbindinglib']/class[@name='AdmobManager']/method[@name='initVungleAdapter' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("initVungleAdapter", "(Ljava/lang/String;)V", "GetInitVungleAdapter_Ljava_lang_String_Handler")]
		public virtual unsafe void InitVungleAdapter (string p0)
		{
			// Signature (String) returning void; unlike the other adapter initializers, it takes
			// no Activity.
			if (id_initVungleAdapter_Ljava_lang_String_ == IntPtr.Zero)
				id_initVungleAdapter_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "initVungleAdapter", "(Ljava/lang/String;)V");
			// One Java string local reference, freed below.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				// Single-slot argument array holding the string.
				__args [0] = new JValue (native_p0);
				// Same dispatch choice as the other wrappers.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_initVungleAdapter_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "initVungleAdapter", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Releases the string reference whether or not the call succeeded.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Delegate cache for lastInterstitialResult.
		/// </summary>
		static Delegate cb_lastInterstitialResult;
#pragma warning disable 0169
		/// <summary>
		/// The delegate type returns int, matching the ()I Java signature.
		/// </summary>
		static Delegate GetLastInterstitialResultHandler ()
		{
			if (cb_lastInterstitialResult == null)
				cb_lastInterstitialResult = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_LastInterstitialResult);
			return cb_lastInterstitialResult;
		}

		/// <summary>
		/// Java entry point that returns the managed result to Java as a JNI int.
		/// </summary>
		static int n_LastInterstitialResult (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Aldezo.Admobbindinglib.AdmobManager __this = global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Calls the virtual method so that a subclass override supplies the value.
			return __this.LastInterstitialResult ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for lastInterstitialResult.
		/// </summary>
		static IntPtr id_lastInterstitialResult;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldezo.admobbindinglib']/class[@name='AdmobManager']/method[@name='lastInterstitialResult' and count(parameter)=0]"
		[Register ("lastInterstitialResult", "()I", "GetLastInterstitialResultHandler")]
		public virtual int LastInterstitialResult ()
		{
			// Resolved once against class_ref.
			if (id_lastInterstitialResult == IntPtr.Zero)
				id_lastInterstitialResult = JNIEnv.GetMethodID (class_ref, "lastInterstitialResult", "()I");
			// Returns a plain Java int; nothing here turns it into an AdvertResult object.
			// Subclasses take the nonvirtual path, as elsewhere.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (Handle, id_lastInterstitialResult);
			else
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "lastInterstitialResult", "()I"));
		}

		/// <summary>
		/// Delegate cache for lastVideoAdResult.
		/// </summary>
		static Delegate cb_lastVideoAdResult;
#pragma warning disable 0169
		/// <summary>
		/// Same int-returning handler pattern as lastInterstitialResult.
		/// </summary>
		static Delegate GetLastVideoAdResultHandler ()
		{
			if (cb_lastVideoAdResult == null)
				cb_lastVideoAdResult = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_LastVideoAdResult);
			return cb_lastVideoAdResult;
		}

		/// <summary>
		/// Java entry point that returns the managed int to Java.
		/// </summary>
		static int n_LastVideoAdResult (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Aldezo.Admobbindinglib.AdmobManager __this = global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual method.
			return __this.LastVideoAdResult ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for lastVideoAdResult.
		/// </summary>
		static IntPtr id_lastVideoAdResult;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldezo.admobbindinglib']/class[@name='AdmobManager']/method[@name='lastVideoAdResult' and count(parameter)=0]"
		[Register ("lastVideoAdResult", "()I", "GetLastVideoAdResultHandler")]
		public virtual int LastVideoAdResult ()
		{
			// Resolved once against class_ref.
			if (id_lastVideoAdResult == IntPtr.Zero)
				id_lastVideoAdResult = JNIEnv.GetMethodID (class_ref, "lastVideoAdResult", "()I");
			// Returns the Java int unchanged, with no mapping to an enum wrapper.
			if (GetType () == ThresholdType)
				return JNIEnv.CallIntMethod (Handle, id_lastVideoAdResult);
			else
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "lastVideoAdResult", "()I"));
		}

		/// <summary>
		/// Delegate cache for onDestroy.
		/// </summary>
		static Delegate cb_onDestroy;
#pragma warning disable 0169
		/// <summary>
		/// No-argument void handler: the delegate takes only the environment and the receiver.
		/// </summary>
		static Delegate GetOnDestroyHandler ()
		{
			if (cb_onDestroy == null)
				cb_onDestroy = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDestroy);
			return cb_onDestroy;
		}

		/// <summary>
		/// Java entry point for onDestroy.
		/// </summary>
		static void n_OnDestroy (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Aldezo.Admobbindinglib.AdmobManager __this = global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Runs the managed override if there is one.
			__this.OnDestroy ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for onDestroy.
		/// </summary>
		static IntPtr id_onDestroy;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldezo.admobbindinglib']/class[@name='AdmobManager']/method[@name='onDestroy' and count(parameter)=0]"
		[Register ("onDestroy", "()V", "GetOnDestroyHandler")]
		public virtual void OnDestroy ()
		{
			// Signature ()V: no arguments, no result.
			if (id_onDestroy == IntPtr.Zero)
				id_onDestroy = JNIEnv.GetMethodID (class_ref, "onDestroy", "()V");
			// Virtual call for the exact type, nonvirtual call for a subclass so that
			// base.OnDestroy does not re-enter the override.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onDestroy);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onDestroy", "()V"));
		}

		/// <summary>
		/// Delegate cache for onPause.
		/// </summary>
		static Delegate cb_onPause;
#pragma warning disable 0169
		/// <summary>
		/// Same no-argument void handler pattern as onDestroy.
		/// </summary>
		static Delegate GetOnPauseHandler ()
		{
			if (cb_onPause == null)
				cb_onPause = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnPause);
			return cb_onPause;
		}

		/// <summary>
		/// Java entry point for onPause.
		/// </summary>
		static void n_OnPause (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Aldezo.Admobbindinglib.AdmobManager __this = global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnPause ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for onPause.
		/// </summary>
		static IntPtr id_onPause;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldezo.admobbindinglib']/class[@name='AdmobManager']/method[@name='onPause' and count(parameter)=0]"
		[Register ("onPause", "()V", "GetOnPauseHandler")]
		public virtual void OnPause ()
		{
			// Resolved once against class_ref.
			if (id_onPause == IntPtr.Zero)
				id_onPause = JNIEnv.GetMethodID (class_ref, "onPause", "()V");
			// Same dispatch choice as OnDestroy.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onPause);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onPause", "()V"));
		}

		/// <summary>
		/// Delegate cache for onResume.
		/// </summary>
		static Delegate cb_onResume;
#pragma warning disable 0169
		/// <summary>
		/// Same no-argument void handler pattern.
		/// </summary>
		static Delegate GetOnResumeHandler ()
		{
			if (cb_onResume == null)
				cb_onResume = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnResume);
			return cb_onResume;
		}

		/// <summary>
		/// Java entry point for onResume.
		/// </summary>
		static void n_OnResume (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Aldezo.Admobbindinglib.AdmobManager __this = global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnResume ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for onResume.
		/// </summary>
		static IntPtr id_onResume;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldezo.admobbindinglib']/class[@name='AdmobManager']/method[@name='onResume' and count(parameter)=0]"
		[Register ("onResume", "()V", "GetOnResumeHandler")]
		public virtual void OnResume ()
		{
			// Resolved once against class_ref.
			if (id_onResume == IntPtr.Zero)
				id_onResume = JNIEnv.GetMethodID (class_ref, "onResume", "()V");
			// Same dispatch choice as OnDestroy.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_onResume);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onResume", "()V"));
		}

		/// <summary>
		/// Delegate cache for requestNewInterstitial.
		/// </summary>
		static Delegate cb_requestNewInterstitial;
#pragma warning disable 0169
		/// <summary>
		/// No-argument void handler, built when the runtime first asks for it.
		/// </summary>
		static Delegate GetRequestNewInterstitialHandler ()
		{
			if (cb_requestNewInterstitial == null)
				cb_requestNewInterstitial = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RequestNewInterstitial);
			return cb_requestNewInterstitial;
		}

		/// <summary>
		/// Java entry point for requestNewInterstitial.
		/// </summary>
		static void n_RequestNewInterstitial (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Aldezo.Admobbindinglib.AdmobManager __this = global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RequestNewInterstitial ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for requestNewInterstitial.
		/// </summary>
		static IntPtr id_requestNewInterstitial;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldezo.admobbindinglib']/class[@name='AdmobManager']/method[@name='requestNewInterstitial' and count(parameter)=0]"
		[Register ("requestNewInterstitial", "()V", "GetRequestNewInterstitialHandler")]
		public virtual void RequestNewInterstitial ()
		{
			// Resolved once against class_ref.
			if (id_requestNewInterstitial == IntPtr.Zero)
				id_requestNewInterstitial = JNIEnv.GetMethodID (class_ref, "requestNewInterstitial", "()V");
			// Virtual for the exact type, nonvirtual for subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_requestNewInterstitial);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "requestNewInterstitial", "()V"));
		}

		/// <summary>
		/// Delegate cache for requestNewRewardedVideo.
		/// </summary>
		static Delegate cb_requestNewRewardedVideo;
#pragma warning disable 0169
		/// <summary>
		/// Same no-argument void handler pattern.
		/// </summary>
		static Delegate GetRequestNewRewardedVideoHandler ()
		{
			if (cb_requestNewRewardedVideo == null)
				cb_requestNewRewardedVideo = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RequestNewRewardedVideo);
			return cb_requestNewRewardedVideo;
		}

		/// <summary>
		/// Java entry point for requestNewRewardedVideo.
		/// </summary>
		static void n_RequestNewRewardedVideo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Aldezo.Admobbindinglib.AdmobManager __this = global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RequestNewRewardedVideo ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for requestNewRewardedVideo.
		/// </summary>
		static IntPtr id_requestNewRewardedVideo;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldezo.admobbindinglib']/class[@name='AdmobManager']/method[@name='requestNewRewardedVideo' and count(parameter)=0]"
		[Register ("requestNewRewardedVideo", "()V", "GetRequestNewRewardedVideoHandler")]
		public virtual void RequestNewRewardedVideo ()
		{
			// Resolved once against class_ref.
			if (id_requestNewRewardedVideo == IntPtr.Zero)
				id_requestNewRewardedVideo = JNIEnv.GetMethodID (class_ref, "requestNewRewardedVideo", "()V");
			// Same dispatch choice as the other void wrappers.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_requestNewRewardedVideo);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "requestNewRewardedVideo", "()V"));
		}

		/// <summary>
		/// Delegate cache for showInterstitial.
		/// </summary>
		static Delegate cb_showInterstitial;
#pragma warning disable 0169
		/// <summary>
		/// Same no-argument void handler pattern.
		/// </summary>
		static Delegate GetShowInterstitialHandler ()
		{
			if (cb_showInterstitial == null)
				cb_showInterstitial = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ShowInterstitial);
			return cb_showInterstitial;
		}

		/// <summary>
		/// Java entry point for showInterstitial.
		/// </summary>
		static void n_ShowInterstitial (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Aldezo.Admobbindinglib.AdmobManager __this = global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowInterstitial ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for showInterstitial.
		/// </summary>
		static IntPtr id_showInterstitial;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldezo.admobbindinglib']/class[@name='AdmobManager']/method[@name='showInterstitial' and count(parameter)=0]"
		[Register ("showInterstitial", "()V", "GetShowInterstitialHandler")]
		public virtual void ShowInterstitial ()
		{
			// Resolved once against class_ref.
			if (id_showInterstitial == IntPtr.Zero)
				id_showInterstitial = JNIEnv.GetMethodID (class_ref, "showInterstitial", "()V");
			// Virtual for the exact type, nonvirtual for subclasses.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_showInterstitial);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "showInterstitial", "()V"));
		}

		/// <summary>
		/// Delegate cache for showRewardedVideo.
		/// </summary>
		static Delegate cb_showRewardedVideo;
#pragma warning disable 0169
		/// <summary>
		/// Same no-argument void handler pattern.
		/// </summary>
		static Delegate GetShowRewardedVideoHandler ()
		{
			if (cb_showRewardedVideo == null)
				cb_showRewardedVideo = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ShowRewardedVideo);
			return cb_showRewardedVideo;
		}

		/// <summary>
		/// Java entry point for showRewardedVideo.
		/// </summary>
		static void n_ShowRewardedVideo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Aldezo.Admobbindinglib.AdmobManager __this = global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ShowRewardedVideo ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for showRewardedVideo.
		/// </summary>
		static IntPtr id_showRewardedVideo;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldezo.admobbindinglib']/class[@name='AdmobManager']/method[@name='showRewardedVideo' and count(parameter)=0]"
		[Register ("showRewardedVideo", "()V", "GetShowRewardedVideoHandler")]
		public virtual void ShowRewardedVideo ()
		{
			// Resolved once against class_ref.
			if (id_showRewardedVideo == IntPtr.Zero)
				id_showRewardedVideo = JNIEnv.GetMethodID (class_ref, "showRewardedVideo", "()V");
			// Same dispatch choice as the other void wrappers.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_showRewardedVideo);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "showRewardedVideo", "()V"));
		}

		/// <summary>
		/// Delegate cache for stopTesting.
		/// </summary>
		static Delegate cb_stopTesting;
#pragma warning disable 0169
		/// <summary>
		/// Same no-argument void handler pattern.
		/// </summary>
		static Delegate GetStopTestingHandler ()
		{
			if (cb_stopTesting == null)
				cb_stopTesting = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopTesting);
			return cb_stopTesting;
		}

		/// <summary>
		/// Java entry point for stopTesting.
		/// </summary>
		static void n_StopTesting (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Aldezo.Admobbindinglib.AdmobManager __this = global::Java.Lang.Object.GetObject<global::Com.Aldezo.Admobbindinglib.AdmobManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopTesting ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached method ID for stopTesting.
		/// </summary>
		static IntPtr id_stopTesting;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.aldezo.admobbindinglib']/class[@name='AdmobManager']/method[@name='stopTesting' and count(parameter)=0]"
		[Register ("stopTesting", "()V", "GetStopTestingHandler")]
		public virtual void StopTesting ()
		{
			// Resolved once against class_ref.
			if (id_stopTesting == IntPtr.Zero)
				id_stopTesting = JNIEnv.GetMethodID (class_ref, "stopTesting", "()V");
			// Virtual for the exact type, nonvirtual for subclasses, like every wrapper in this
			// class.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_stopTesting);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stopTesting", "()V"));
		}
	}
}
#pragma warning restore 1591
