/*
 * Stand-in for the parts of the .NET for Android runtime (Java.Interop, Android.Runtime, Java.Lang.Object)
 * that the binding calls, working against the in-process Java VM stand-in of JavaVM.cs.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Android.Runtime;
using Java.Interop;

namespace Java.Interop {
	public struct JniObjectReference {
		public JniObjectReference (IntPtr handle) => Handle = handle;
		public IntPtr Handle { get; }
	}

	/// <summary>
	/// Only reference, boolean, int and float arguments can be built here, while the runtime's
	/// JniArgumentValue also takes other primitives such as long and double.
	/// </summary>
	[StructLayout (LayoutKind.Explicit, Size = 8)]
	public struct JniArgumentValue {
		[FieldOffset (0)] readonly IntPtr l;
		[FieldOffset (0)] readonly bool z;
		[FieldOffset (0)] readonly int i;
		[FieldOffset (0)] readonly float f;

		public JniArgumentValue (IntPtr value) => l = value;
		public JniArgumentValue (bool value) => z = value;
		public JniArgumentValue (int value) => i = value;
		public JniArgumentValue (float value) => f = value;
	}

	/// <summary>
	/// Declares only PeerReference, where the runtime's interface has more members.
	/// </summary>
	public interface IJavaPeerable {
		JniObjectReference PeerReference { get; }
	}

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface)]
	public sealed class JavaTypeParametersAttribute : Attribute {
		public JavaTypeParametersAttribute (string[] typeParameters) => TypeParameters = typeParameters;
		public string[] TypeParameters { get; }
	}

	public sealed class JniType {
		internal JniType (JavaClass c) => PeerReference = new JniObjectReference (JavaVM.NewRef (c));
		public JniObjectReference PeerReference { get; }
	}

	public class JniPeerMembers {
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			var c = JavaVM.FindClass (jniPeerTypeName);
			JniPeerType = new JniType (c);
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (c);
		}

		public JniType JniPeerType { get; }
		public Type ManagedPeerType { get; }
		public JniInstanceMethods InstanceMethods { get; }
	}

	public sealed unsafe class JniInstanceMethods {
		readonly JavaClass declaring;

		internal JniInstanceMethods (JavaClass declaring) => this.declaring = declaring;

		// An instance of the bound type itself dispatches virtually; a managed subclass calling its base
		// goes non-virtually to the declaring Java class, so its own override is not re-entered.
		object? Invoke (string key, IJavaPeerable self, JniArgumentValue* args, bool isAbstract = false)
		{
			var o = JavaVM.Object (self.PeerReference.Handle)!;
			var isVirtual = isAbstract || ((Java.Lang.Object) self).ThresholdType == self.GetType ();
			return JavaVM.Invoke (o, isVirtual ? o.Class : declaring, key, JavaVM.FromJni (key, (byte*) args));
		}

		public JniObjectReference StartCreateInstance (string signature, Type declaringType, JniArgumentValue* args)
			=> new JniObjectReference (JavaVM.NewRef (JavaVM.New (JavaVM.ClassFor (declaringType), signature, JavaVM.FromJni (signature, (byte*) args))));

		// The Java constructor already ran in StartCreateInstance.
		public void FinishCreateInstance (string signature, IJavaPeerable self, JniArgumentValue* args) {}

		public void InvokeVirtualVoidMethod (string key, IJavaPeerable self, JniArgumentValue* args) => Invoke (key, self, args);
		public bool InvokeVirtualBooleanMethod (string key, IJavaPeerable self, JniArgumentValue* args) => (bool) Invoke (key, self, args)!;
		public int InvokeVirtualInt32Method (string key, IJavaPeerable self, JniArgumentValue* args) => (int) Invoke (key, self, args)!;
		public JniObjectReference InvokeVirtualObjectMethod (string key, IJavaPeerable self, JniArgumentValue* args)
			=> new JniObjectReference (JavaVM.NewRef (Invoke (key, self, args)));
		public JniObjectReference InvokeAbstractObjectMethod (string key, IJavaPeerable self, JniArgumentValue* args)
			=> new JniObjectReference (JavaVM.NewRef (Invoke (key, self, args, true)));
	}
}

namespace Android.Runtime {
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor, Inherited = false)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name) => Name = name;
		public RegisterAttribute (string name, string signature, string connector)
		{
			Name = name;
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string? Signature { get; }
		public string? Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public enum JniHandleOwnership {
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	public interface IJavaObject : IDisposable {
		IntPtr Handle { get; }
	}

	[StructLayout (LayoutKind.Explicit, Size = 8)]
	public struct JValue {
		[FieldOffset (0)] readonly IntPtr l;

		public JValue (IntPtr value) => l = value;
	}

	public class XAPeerMembers : JniPeerMembers {
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) {}
	}

	public static class JNINativeWrapper {
		/// <summary>
		/// Returns the delegate unchanged, where the Android runtime wraps it so that a managed
		/// exception thrown in a handler is passed on to Java; here such an exception reaches the
		/// caller as a plain .NET exception.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static unsafe class JNIEnv {
		static JavaObject Object (IntPtr handle) => JavaVM.Object (handle) ?? throw new NullReferenceException ();

		/// <summary>
		/// Every reference here is an entry in the one table of JavaVM.cs, so local and global
		/// references behave alike, and this hands back a new reference of that kind rather than a
		/// JNI local reference.
		/// </summary>
		public static IntPtr ToLocalJniHandle (IJavaObject? value) => value == null ? IntPtr.Zero : NewGlobalRef (value.Handle);
		public static IntPtr NewGlobalRef (IntPtr handle) => JavaVM.NewRef (JavaVM.Resolve (handle));
		public static void DeleteGlobalRef (IntPtr handle) => JavaVM.DeleteRef (handle);
		public static void DeleteLocalRef (IntPtr handle) => JavaVM.DeleteRef (handle);
		public static IntPtr GetObjectClass (IntPtr handle) => JavaVM.NewRef (Object (handle).Class);
		public static bool IsInstanceOf (IntPtr handle, IntPtr @class) => Object (handle).Class.Is ((JavaClass) JavaVM.Resolve (@class)!);
		public static string GetClassNameFromInstance (IntPtr handle) => Object (handle).Class.Name.Replace ('/', '.');

		/// <summary>
		/// Each call registers a new id, even for a key looked up before, so ids keep growing with
		/// the number of lookups; a missing method throws MissingMethodException rather than the
		/// NoSuchMethodError that JNI raises.
		/// </summary>
		public static IntPtr GetMethodID (IntPtr @class, string name, string signature)
		{
			var c = (JavaClass) JavaVM.Resolve (@class)!;
			var key = name + "." + signature;
			if (c.Find (key) == null)
				throw new MissingMethodException (c.Name, key);
			return JavaVM.MethodId (key);
		}

		public static void CallVoidMethod (IntPtr handle, IntPtr methodId) => CallVoidMethod (handle, methodId, null);

		public static void CallVoidMethod (IntPtr handle, IntPtr methodId, JValue* args)
		{
			var key = JavaVM.MethodKey (methodId);
			Object (handle).Call (key, JavaVM.FromJni (key, (byte*) args));
		}

		public static IntPtr NewString (string? value) => value == null ? IntPtr.Zero : JavaVM.NewRef (JavaVM.NewString (value));

		public static string? GetString (IntPtr handle, JniHandleOwnership transfer)
		{
			var value = (string?) JavaVM.Object (handle)?.Value;
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteLocalRef (handle);
			return value;
		}

		public static IntPtr NewArray (byte[]? value) => value == null ? IntPtr.Zero : JavaVM.NewRef (JavaVM.NewArray ((byte[]) value.Clone ()));

		public static Array? GetArray (IntPtr handle, JniHandleOwnership transfer, Type elementType)
		{
			var value = (Array?) ((Array?) JavaVM.Object (handle)?.Value)?.Clone ();
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteLocalRef (handle);
			return value;
		}

		public static void CopyArray (byte[] source, IntPtr destination) => source.CopyTo ((byte[]) Object (destination).Value!, 0);
		public static void CopyArray (IntPtr source, byte[] destination) => ((byte[]) Object (source).Value!).CopyTo (destination, 0);
	}
}

namespace Java.Lang {
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject, IJavaPeerable {
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		// Makes the Java object for this type: its bound Java class, or the one made for a managed subclass.
		public Object ()
		{
			SetHandle (JavaVM.NewRef (JavaVM.New (JavaVM.ClassFor (GetType ()), "()V")), JniHandleOwnership.TransferLocalRef);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle { get; private set; }

		public JniObjectReference PeerReference => new JniObjectReference (Handle);

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

		// The bound type at the binding boundary; an instance of a managed subclass reports its bound base.
		protected internal virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

		// Takes over a transferred reference, or makes its own from one it does not own; the Java object
		// then knows this wrapper as its peer.
		protected void SetHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			Handle = handle == IntPtr.Zero || transfer != JniHandleOwnership.DoNotTransfer ? handle : JNIEnv.NewGlobalRef (handle);
			if (Handle != IntPtr.Zero)
				JavaVM.Object (Handle)!.Peer = this;
		}

		public static T? GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
			=> GetObject<T> (handle, transfer);

		// The existing peer of the Java object, or a new wrapper of the bound type (its *Invoker for an
		// abstract class or an interface).
		public static T? GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero)
				return null;
			if (JavaVM.Object (handle)!.Peer is T peer) {
				if (transfer == JniHandleOwnership.TransferLocalRef)
					JNIEnv.DeleteLocalRef (handle);
				return peer;
			}
			var type = typeof (T);
			if (type.IsAbstract)
				type = type.Assembly.GetType (type.FullName + "Invoker", true)!;
			var constructor = type.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, new [] { typeof (IntPtr), typeof (JniHandleOwnership) })!;
			return (T) constructor.Invoke (BindingFlags.DoNotWrapExceptions, null, new object [] { handle, transfer }, null);
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (Handle == IntPtr.Zero)
				return;
			var o = JavaVM.Object (Handle)!;
			if (o.Peer == this)
				o.Peer = null;
			JNIEnv.DeleteGlobalRef (Handle);
			Handle = IntPtr.Zero;
		}
	}
}
