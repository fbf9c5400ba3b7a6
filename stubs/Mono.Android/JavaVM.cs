/*
 * Stand-in for the Java VM that a .NET for Android app runs beside; there is no JVM or Android device
 * here. It keeps a table of handles (JNI references) to Java objects and classes, method tables keyed
 * "name.signature", virtual and non-virtual dispatch, and the Java class made for each managed subclass,
 * whose overridden methods call the binding's connectors named in [Register] (GetXxxHandler -> n_Xxx).
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop {
	// A method body on the Java side; reference values are JavaObject, primitives are boxed.
	public delegate object? JavaMethod (JavaObject self, object?[] args);

	public class JavaClass {
		public readonly string Name;
		public readonly JavaClass? Super;
		public readonly List<JavaClass> Interfaces = new ();
		public readonly Dictionary<string, JavaMethod> Methods = new ();

		public JavaClass (string name, JavaClass? super)
		{
			Name = name;
			Super = super;
		}

		// Walks up from this class, as a call resolved against it does.
		public JavaMethod? Find (string key)
		{
			for (var c = this; c != null; c = c.Super)
				if (c.Methods.TryGetValue (key, out var m))
					return m;
			return null;
		}

		public bool Is (JavaClass other) => this == other || Super?.Is (other) == true || Interfaces.Exists (i => i.Is (other));
	}

	public class JavaObject {
		public readonly JavaClass Class;
		// The managed peer bound to this object, if any.
		public object? Peer;
		// The content of a string or an array.
		public object? Value;
		readonly Dictionary<string, object?> fields = new ();

		public JavaObject (JavaClass @class, object? value = null)
		{
			Class = @class;
			Value = value;
		}

		public object? this [string field] {
			get { lock (fields) return fields.GetValueOrDefault (field); }
			set { lock (fields) fields [field] = value; }
		}

		// A virtual call: resolved against the object's own class.
		public object? Call (string key, params object?[] args) => JavaVM.Invoke (this, Class, key, args);
	}

	public static partial class JavaVM {
		static readonly Dictionary<IntPtr, object> refs = new ();
		static readonly Dictionary<string, JavaClass> classes = new ();
		static readonly Dictionary<Type, JavaClass> managedClasses = new ();
		static readonly List<string> methodIds = new ();
		static long lastRef;

		static JavaVM ()
		{
			DefineClass ("java/lang/Object", null).Methods ["<init>.()V"] = (o, a) => null;
			DefineLibrary ();
		}

		public static IntPtr NewRef (object? target)
		{
			if (target == null)
				return IntPtr.Zero;
			lock (refs) {
				var handle = (IntPtr) (++lastRef);
				refs [handle] = target;
				return handle;
			}
		}

		public static object? Resolve (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (refs)
				return refs.TryGetValue (handle, out var target) ? target : throw new ArgumentException ($"No JNI reference 0x{handle:x}.");
		}

		public static JavaObject? Object (IntPtr handle) => (JavaObject?) Resolve (handle);

		public static void DeleteRef (IntPtr handle)
		{
			lock (refs)
				refs.Remove (handle);
		}

		public static JavaClass DefineClass (string name, string? super = "java/lang/Object", params string[] interfaces)
		{
			var c = new JavaClass (name, super == null ? null : FindClass (super));
			foreach (var i in interfaces)
				c.Interfaces.Add (FindClass (i));
			lock (classes)
				classes [name] = c;
			return c;
		}

		// A class that nothing defined yet is made as a plain subclass of java/lang/Object.
		public static JavaClass FindClass (string name)
		{
			lock (classes)
				if (classes.TryGetValue (name, out var c))
					return c;
			return DefineClass (name);
		}

		public static object? Invoke (JavaObject self, JavaClass from, string key, object?[] args)
		{
			var method = from.Find (key) ?? throw new MissingMethodException (from.Name, key);
			return method (self, args);
		}

		public static JavaObject New (JavaClass c, string signature, params object?[] args)
		{
			var o = new JavaObject (c);
			Invoke (o, c, "<init>." + signature, args);
			return o;
		}

		public static JavaObject New (string className, string signature, params object?[] args) => New (FindClass (className), signature, args);

		internal static IntPtr MethodId (string key)
		{
			lock (methodIds) {
				methodIds.Add (key);
				return methodIds.Count;
			}
		}

		internal static string MethodKey (IntPtr id)
		{
			lock (methodIds)
				return methodIds [(int) id - 1];
		}

		// Reads the arguments that a JNI signature (or a "name.signature" key) describes from 8-byte slots.
		internal static unsafe object?[] FromJni (string signature, byte* args)
		{
			var values = new List<object?> ();
			for (int i = signature.IndexOf ('(') + 1; signature [i] != ')'; i++) {
				var slot = args + 8 * values.Count;
				char kind = signature [i];
				while (signature [i] == '[')
					i++;
				if (signature [i] == 'L')
					i = signature.IndexOf (';', i);
				values.Add (kind switch {
					'Z' => (object) (*slot != 0),
					'I' => *(int*) slot,
					'F' => *(float*) slot,
					'J' => *(long*) slot,
					_ => Resolve (*(IntPtr*) slot),
				});
			}
			return values.ToArray ();
		}

		// The Java class of a managed type: a bound type's own class, or one made for a managed subclass,
		// holding the Java methods that its managed overrides and interfaces replace.
		public static JavaClass ClassFor (Type type)
		{
			var bound = type.GetCustomAttribute<RegisterAttribute> (false);
			if (bound?.DoNotGenerateAcw == true)
				return FindClass (bound.Name);
			lock (managedClasses) {
				if (managedClasses.TryGetValue (type, out var known))
					return known;
				var c = new JavaClass (bound?.Name ?? type.FullName!.Replace ('.', '/'), ClassFor (type.BaseType!));
				foreach (var m in type.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
					var definition = m.GetBaseDefinition ();
					var register = definition.GetCustomAttribute<RegisterAttribute> ();
					if (register != null && m.DeclaringType != definition.DeclaringType)
						c.Methods [register.Name + "." + register.Signature] = Connect (definition.DeclaringType!, register);
				}
				foreach (var i in type.GetInterfaces ()) {
					var register = i.GetCustomAttribute<RegisterAttribute> (false);
					if (register == null)
						continue;
					c.Interfaces.Add (FindClass (register.Name));
					foreach (var m in i.GetMethods ())
						if (m.GetCustomAttribute<RegisterAttribute> () is RegisterAttribute r)
							c.Methods [r.Name + "." + r.Signature] = Connect (i, r);
				}
				return managedClasses [type] = c;
			}
		}

		// Fetches the handler delegate that a connector ("GetXxxHandler[:Type/Nested, Assembly]") names.
		static JavaMethod Connect (Type declaring, RegisterAttribute register)
		{
			var parts = register.Connector!.Split (':');
			var type = parts.Length > 1 ? declaring.Assembly.GetType (parts [1].Split (',') [0].Replace ('/', '+'), true)! : declaring;
			var getter = type.GetMethod (parts [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)!;
			Delegate? handler = null;
			return (self, args) => CallHandler (handler ??= (Delegate) getter.Invoke (null, null)!, self, args);
		}

		// Calls an n_* handler as Java would: local references for the receiver and reference arguments,
		// deleted when it returns; a returned reference is taken over.
		static object? CallHandler (Delegate handler, JavaObject self, object?[] args)
		{
			var parameters = handler.Method.GetParameters ();
			var locals = new List<IntPtr> ();
			var call = new object?[parameters.Length];
			call [0] = IntPtr.Zero;
			call [1] = NewRef (self);
			locals.Add ((IntPtr) call [1]!);
			for (int i = 0; i < args.Length; i++) {
				if (parameters [i + 2].ParameterType == typeof (IntPtr))
					locals.Add ((IntPtr) (call [i + 2] = NewRef (args [i])));
				else
					call [i + 2] = args [i];
			}
			try {
				var result = handler.Method.Invoke (handler.Target, BindingFlags.DoNotWrapExceptions, null, call, null);
				if (result is IntPtr handle) {
					locals.Add (handle);
					return Resolve (handle);
				}
				return result;
			} finally {
				foreach (var handle in locals)
					DeleteRef (handle);
			}
		}
	}
}
