// Stand-in for Mono.Android's Java bridge: Android.Runtime (Register attribute, IJavaObject, JValue, JNIEnv,
// JNINativeWrapper, JavaList, JavaDictionary), Java.Lang.Object/Throwable/Enum and Java.Interop.TypeManager.
// Not a JVM: JNIEnv keeps a table of handles. A handle names a Java-side object: a string, a .NET collection,
// a Java stand-in (JavaPeer, e.g. the ad network in AdNetwork.cs) or a managed Java.Lang.Object (whose Java
// methods are its members marked [Register(name, signature)]). A call is dispatched by the Java method's name and
// signature; a class or method with no stand-in answers the Java default (null, false, 0).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field)]
	public sealed partial class RegisterAttribute : Attribute
	{
		public string Name, Signature, Connector;
		public bool DoNotGenerateAcw;
		public int ApiSince;
		public RegisterAttribute(string name) { Name = name; }
		public RegisterAttribute(string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
	}

	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed partial class GeneratedEnumAttribute : Attribute { }

	public partial interface IJavaObject : IDisposable { IntPtr Handle { get; } }

	public partial struct JValue
	{
		internal long l;
		internal double d;
		public JValue(bool v) { l = v ? 1 : 0; d = 0; }
		public JValue(int v) { l = v; d = 0; }
		public JValue(long v) { l = v; d = 0; }
		public JValue(float v) { l = 0; d = v; }
		public JValue(double v) { l = 0; d = v; }
		public JValue(IntPtr v) { l = (long)v; d = 0; }
		public JValue(IJavaObject v) { l = v == null ? 0 : (long)v.Handle; d = 0; }
	}

	// A Java-side object of the stand-in world: answers the Java calls made on it.
	public partial class JavaPeer
	{
		public string ClassName;
		public JavaPeer(string className) { ClassName = className; }
		public virtual object Call(string name, string signature, object[] args) { return null; }
	}

	public static partial class JNINativeWrapper
	{
		/// <summary>
		/// Returns the delegate unchanged, whereas Mono.Android wraps it so that a managed
		/// exception is caught at the JNI boundary instead of passing into Java.
		/// </summary>
		public static Delegate CreateDelegate(Delegate dlg) { return dlg; }
	}

	public static unsafe partial class JNIEnv
	{
		static readonly object gate = new object();
		static long next = 0x1000;
		static readonly Dictionary<IntPtr, object> objects = new Dictionary<IntPtr, object>();
		static readonly Dictionary<object, IntPtr> handles = new Dictionary<object, IntPtr>(ReferenceEqualityComparer.Instance);
		static readonly Dictionary<string, IntPtr> ids = new Dictionary<string, IntPtr>();
		static readonly Dictionary<IntPtr, string[]> members = new Dictionary<IntPtr, string[]>();
		// Java classes the stand-ins provide: static methods, and constructors (args -> Java-side object).
		public static readonly Dictionary<string, JavaPeer> Statics = new Dictionary<string, JavaPeer>();
		public static readonly Dictionary<string, Func<object[], object>> Constructors = new Dictionary<string, Func<object[], object>>();

		sealed class Acw { }

		// Handle of a Java-side object (the same object keeps its handle).
		public static IntPtr Ref(object o)
		{
			if (o == null) return IntPtr.Zero;
			if (o is Java.Lang.Object jo && jo.Handle != IntPtr.Zero) return jo.Handle;
			lock (gate)
			{
				if (handles.TryGetValue(o, out IntPtr h)) return h;
				h = (IntPtr)(next++);
				objects[h] = o; handles[o] = h;
				return h;
			}
		}

		public static object Target(IntPtr handle)
		{
			lock (gate) return handle != IntPtr.Zero && objects.TryGetValue(handle, out object o) ? o : null;
		}

		internal static void Bind(IntPtr handle, Java.Lang.Object managed)
		{
			lock (gate) if (!objects.TryGetValue(handle, out object o) || o is Acw) { objects[handle] = managed; handles[managed] = handle; }
		}

		static IntPtr Id(string key, params string[] parts)
		{
			lock (gate)
			{
				if (!ids.TryGetValue(key, out IntPtr id)) { ids[key] = id = (IntPtr)(next++); members[id] = parts; }
				return id;
			}
		}

		public static IntPtr FindClass(string name) { return Id("class:" + name, name); }
		public static IntPtr FindClass(string name, ref IntPtr cache) { return cache != IntPtr.Zero ? cache : cache = FindClass(name); }
		/// <summary>
		/// The class handle is ignored, so an id depends only on the name and signature, and one
		/// method id serves every class; in JNI, method ids belong to a class.
		/// </summary>
		public static IntPtr GetMethodID(IntPtr kls, string name, string sig) { return Id("m:" + name + sig, name, sig); }
		public static IntPtr GetStaticMethodID(IntPtr kls, string name, string sig) { return Id("m:" + name + sig, name, sig); }
		/// <summary>
		/// A field id is stored as a getter call named get: plus the field name, so reading a field
		/// dispatches like a no-argument method; JNI reads the field itself.
		/// </summary>
		public static IntPtr GetFieldID(IntPtr kls, string name, string sig) { return Id("f:" + name + sig, "get:" + name, "()" + sig); }
		public static IntPtr GetStaticFieldID(IntPtr kls, string name, string sig) { return GetFieldID(kls, name, sig); }
		static string ClassName(IntPtr kls) { lock (gate) return members.TryGetValue(kls, out string[] p) ? p[0] : null; }

		public static string GetJniName(Type type)
		{
			var reg = type.GetCustomAttribute<RegisterAttribute>(false);
			return reg != null ? reg.Name : type.FullName.Replace('.', '/');
		}

		static string[] ParamTypes(string sig)
		{
			var list = new List<string>();
			for (int i = 1; i < sig.Length && sig[i] != ')'; i++)
			{
				int start = i;
				while (sig[i] == '[') i++;
				if (sig[i] == 'L') i = sig.IndexOf(';', i);
				list.Add(sig.Substring(start, i - start + 1));
			}
			return list.ToArray();
		}

		// Calls the Java method `method` on the Java-side object `self` (a class handle for static calls).
		static object Invoke(IntPtr self, IntPtr method, JValue* args, bool isStatic = false)
		{
			string[] m;
			lock (gate) members.TryGetValue(method, out m);
			if (m == null) return null;
			object target = isStatic ? (Statics.TryGetValue(ClassName(self) ?? "", out JavaPeer s) ? s : null) : Target(self);
			string[] types = ParamTypes(m[1]);
			if (target is Java.Lang.Object managed)
				return CallManaged(managed, m[0], m[1], types, args);
			if (target is JavaPeer peer)
			{
				var values = new object[types.Length];
				for (int i = 0; i < types.Length; i++)
					values[i] = types[i] switch { "Z" => args[i].l != 0, "I" or "S" or "B" or "C" => (int)args[i].l, "J" => args[i].l, "F" => (float)args[i].d, "D" => args[i].d, _ => Target((IntPtr)args[i].l) };
				return peer.Call(m[0], m[1], values);
			}
			if (m[0] == "toString") return target?.ToString();
			return null;
		}

		// A managed Java.Lang.Object called from the Java side: its member registered under that name and signature.
		static object CallManaged(Java.Lang.Object target, string name, string sig, string[] types, JValue* args)
		{
			MethodInfo method = target.GetType().GetInterfaces().Append(target.GetType())
				.SelectMany(t => t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
				.FirstOrDefault(mi => mi.GetCustomAttribute<RegisterAttribute>() is RegisterAttribute r && r.Name == name && r.Signature == sig);
			if (method == null) return null;
			ParameterInfo[] ps = method.GetParameters();
			var values = new object[ps.Length];
			for (int i = 0; i < ps.Length; i++)
			{
				Type t = ps[i].ParameterType;
				values[i] = t == typeof(bool) ? args[i].l != 0 : t == typeof(int) ? (int)args[i].l : t == typeof(long) ? args[i].l
					: t == typeof(float) ? (float)args[i].d : t == typeof(double) ? args[i].d : t == typeof(string) ? Target((IntPtr)args[i].l) as string
					: Java.Lang.Object.GetObject((IntPtr)args[i].l, JniHandleOwnership.DoNotTransfer, t);
			}
			return method.Invoke(method.IsStatic ? null : target, values);
		}

		// A call made from the Java side (by a Java stand-in) on a Java-side object, e.g. a listener the game registered.
		public static object CallJava(object target, string name, string sig, params object[] args)
		{
			var values = args.Select(a => a is bool b ? new JValue(b) : a is int i ? new JValue(i) : new JValue(Obj(a))).ToArray();
			return Invoke(Obj(target), GetMethodID(IntPtr.Zero, name, sig), values);
		}

		static IntPtr Obj(object o) { return o is IJavaObject jo ? jo.Handle : Ref(o); }
		static bool Bool(object o) { return o is bool b && b; }
		static int Int(object o) { return o is int i ? i : 0; }
		static object Invoke(IntPtr self, IntPtr method, JValue[] a, bool isStatic = false) { fixed (JValue* p = a) return Invoke(self, method, p, isStatic); }

		public static void CallVoidMethod(IntPtr o, IntPtr m, JValue* a) { Invoke(o, m, a); }
		public static void CallVoidMethod(IntPtr o, IntPtr m, params JValue[] a) { Invoke(o, m, a); }
		public static IntPtr CallObjectMethod(IntPtr o, IntPtr m, JValue* a) { return Obj(Invoke(o, m, a)); }
		public static IntPtr CallObjectMethod(IntPtr o, IntPtr m, params JValue[] a) { return Obj(Invoke(o, m, a)); }
		public static bool CallBooleanMethod(IntPtr o, IntPtr m, JValue* a) { return Bool(Invoke(o, m, a)); }
		public static bool CallBooleanMethod(IntPtr o, IntPtr m, params JValue[] a) { return Bool(Invoke(o, m, a)); }
		public static int CallIntMethod(IntPtr o, IntPtr m, JValue* a) { return Int(Invoke(o, m, a)); }
		public static int CallIntMethod(IntPtr o, IntPtr m, params JValue[] a) { return Int(Invoke(o, m, a)); }
		public static void CallNonvirtualVoidMethod(IntPtr o, IntPtr k, IntPtr m, JValue* a) { Invoke(o, m, a); }
		public static void CallNonvirtualVoidMethod(IntPtr o, IntPtr k, IntPtr m, params JValue[] a) { Invoke(o, m, a); }
		public static IntPtr CallNonvirtualObjectMethod(IntPtr o, IntPtr k, IntPtr m, JValue* a) { return Obj(Invoke(o, m, a)); }
		public static IntPtr CallNonvirtualObjectMethod(IntPtr o, IntPtr k, IntPtr m, params JValue[] a) { return Obj(Invoke(o, m, a)); }
		public static bool CallNonvirtualBooleanMethod(IntPtr o, IntPtr k, IntPtr m, JValue* a) { return Bool(Invoke(o, m, a)); }
		public static bool CallNonvirtualBooleanMethod(IntPtr o, IntPtr k, IntPtr m, params JValue[] a) { return Bool(Invoke(o, m, a)); }
		public static int CallNonvirtualIntMethod(IntPtr o, IntPtr k, IntPtr m, JValue* a) { return Int(Invoke(o, m, a)); }
		public static int CallNonvirtualIntMethod(IntPtr o, IntPtr k, IntPtr m, params JValue[] a) { return Int(Invoke(o, m, a)); }
		public static void CallStaticVoidMethod(IntPtr k, IntPtr m, JValue* a) { Invoke(k, m, a, true); }
		public static void CallStaticVoidMethod(IntPtr k, IntPtr m, params JValue[] a) { Invoke(k, m, a, true); }
		public static IntPtr CallStaticObjectMethod(IntPtr k, IntPtr m, JValue* a) { return Obj(Invoke(k, m, a, true)); }
		public static IntPtr CallStaticObjectMethod(IntPtr k, IntPtr m, params JValue[] a) { return Obj(Invoke(k, m, a, true)); }
		public static bool CallStaticBooleanMethod(IntPtr k, IntPtr m, JValue* a) { return Bool(Invoke(k, m, a, true)); }
		public static bool CallStaticBooleanMethod(IntPtr k, IntPtr m, params JValue[] a) { return Bool(Invoke(k, m, a, true)); }
		public static int CallStaticIntMethod(IntPtr k, IntPtr m, JValue* a) { return Int(Invoke(k, m, a, true)); }
		public static int CallStaticIntMethod(IntPtr k, IntPtr m, params JValue[] a) { return Int(Invoke(k, m, a, true)); }
		public static IntPtr GetObjectField(IntPtr o, IntPtr f) { return Obj(Invoke(o, f, (JValue*)null)); }
		public static IntPtr GetStaticObjectField(IntPtr k, IntPtr f) { return Obj(Invoke(k, f, (JValue*)null, true)); }
		public static bool GetStaticBooleanField(IntPtr k, IntPtr f) { return Bool(Invoke(k, f, (JValue*)null, true)); }
		public static void SetField(IntPtr o, IntPtr f, IntPtr value) { }
		public static void SetStaticField(IntPtr k, IntPtr f, IntPtr value) { }

		// Creating Java objects: of a Java class (a stand-in constructor, else a plain Java object of that class),
		// or the Java peer of a managed object (bound to it by SetHandle).
		public static IntPtr StartCreateInstance(IntPtr kls, IntPtr ctor, JValue* a)
		{
			string name = ClassName(kls);
			string[] types; lock (gate) types = ParamTypes(members[ctor][1]);
			var values = types.Select((t, i) => t[0] == 'L' ? Target((IntPtr)a[i].l) : t == "Z" ? a[i].l != 0 : (object)(int)a[i].l).ToArray();
			return Ref(Constructors.TryGetValue(name, out var make) ? make(values) : new JavaPeer(name));
		}
		public static IntPtr StartCreateInstance(IntPtr kls, IntPtr ctor, params JValue[] a) { fixed (JValue* p = a) return StartCreateInstance(kls, ctor, p); }
		/// <summary>
		/// Type and signature are ignored: each call hands out a new placeholder that Bind later
		/// replaces with the managed object, where JNI would create a Java instance of that type.
		/// </summary>
		public static IntPtr StartCreateInstance(Type type, string sig, JValue* a) { return Ref(new Acw()); }
		public static IntPtr StartCreateInstance(Type type, string sig, params JValue[] a) { return Ref(new Acw()); }
		public static IntPtr StartCreateInstance(string jniClass, string sig, params JValue[] a) { return Ref(new Acw()); }
		/// <summary>
		/// Does nothing; in JNI this step runs the Java constructor on the instance begun by
		/// StartCreateInstance.
		/// </summary>
		public static void FinishCreateInstance(IntPtr instance, IntPtr kls, IntPtr ctor, JValue* a) { }
		public static void FinishCreateInstance(IntPtr instance, IntPtr kls, IntPtr ctor, params JValue[] a) { }
		public static void FinishCreateInstance(IntPtr instance, string sig, JValue* a) { }
		public static void FinishCreateInstance(IntPtr instance, string sig, params JValue[] a) { }

		public static IntPtr NewString(string s) { return s == null ? IntPtr.Zero : Ref(new string(s)); }
		public static string GetString(IntPtr h, JniHandleOwnership transfer) { return Target(h) as string; }
		public static Array GetArray(IntPtr h, JniHandleOwnership transfer, Type elementType)
		{
			var items = (Target(h) as IEnumerable)?.Cast<object>().ToArray() ?? new object[0];
			Array result = Array.CreateInstance(elementType, items.Length);
			for (int i = 0; i < items.Length; i++) result.SetValue(Java.Lang.Object.GetObject(Ref(items[i]), transfer, elementType), i);
			return result;
		}
		public static IntPtr ToLocalJniHandle(IJavaObject value) { return value == null ? IntPtr.Zero : value.Handle; }
		/// <summary>
		/// Returns the same handle, and the two deletes below do nothing, so a handle stays valid
		/// and its object stays in the table for the life of the process; JNI makes a new global
		/// reference and frees it on delete.
		/// </summary>
		public static IntPtr NewGlobalRef(IntPtr h) { return h; }
		public static void DeleteLocalRef(IntPtr h) { }
		public static void DeleteGlobalRef(IntPtr h) { }
		public static IntPtr GetObjectClass(IntPtr h)
		{
			object o = Target(h);
			return FindClass(o is JavaPeer p ? p.ClassName : o is Java.Lang.Object jo ? GetJniName(jo.GetType()) : o is string ? "java/lang/String" : "java/lang/Object");
		}
		public static string GetClassNameFromInstance(IntPtr h) { return ClassName(GetObjectClass(h)); }
		/// <summary>
		/// True for any handle in the table, whatever class is asked; JNI checks the object's class
		/// against kls.
		/// </summary>
		public static bool IsInstanceOf(IntPtr h, IntPtr kls) { return Target(h) != null; }
	}

	// Java collections are .NET collections on the Java side.
	public partial class JavaList : ArrayList
	{
		public static IntPtr ToLocalJniHandle(IList value) { return JNIEnv.Ref(value); }
		public static IList FromJniHandle(IntPtr handle, JniHandleOwnership transfer) { return JNIEnv.Target(handle) as IList; }
	}

	public partial class JavaList<T> : List<T>
	{
		public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) { return JNIEnv.Target(handle) as IList<T>; }
		public static IntPtr ToLocalJniHandle(IList<T> value) { return JNIEnv.Ref(value); }
	}

	public partial class JavaDictionary<K, V> : Dictionary<K, V>
	{
		public static IDictionary<K, V> FromJniHandle(IntPtr handle, JniHandleOwnership transfer) { return JNIEnv.Target(handle) as IDictionary<K, V>; }
		public static IntPtr ToLocalJniHandle(IDictionary<K, V> value) { return JNIEnv.Ref(value); }
	}

	public static partial class Extensions
	{
		public static T JavaCast<T>(this IJavaObject instance) where T : class, IJavaObject
		{
			return instance as T ?? (T)(object)Java.Lang.Object.GetObject(instance.Handle, JniHandleOwnership.DoNotTransfer, typeof(T));
		}
	}
}

namespace Java.Lang
{
	using Android.Runtime;

	public partial class Object : IJavaObject
	{
		static readonly Dictionary<IntPtr, WeakReference<Object>> instances = new Dictionary<IntPtr, WeakReference<Object>>();

		IntPtr handle;
		readonly bool peerOnDemand;

		public IntPtr Handle
		{
			get
			{
				if (handle == IntPtr.Zero && peerOnDemand) SetHandle(JNIEnv.StartCreateInstance(GetType(), "()V"), JniHandleOwnership.TransferLocalRef);
				return handle;
			}
		}

		// A managed object that Java sees (an Android callable wrapper): it gets a Java peer of its own when first handed to Java.
		public Object() { peerOnDemand = true; }

		public Object(IntPtr handle, JniHandleOwnership transfer) { if (handle != IntPtr.Zero) SetHandle(handle, transfer); }

		protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
			lock (instances) instances[value] = new WeakReference<Object>(this);
			JNIEnv.Bind(value, this);
		}

		protected virtual IntPtr ThresholdClass { get { return JNIEnv.FindClass(JNIEnv.GetJniName(GetType())); } }
		protected virtual Type ThresholdType { get { return GetType(); } }

		public void Dispose() { Dispose(true); }
		/// <summary>
		/// Does nothing, so the object stays bound to its handle after Dispose; Mono.Android
		/// releases the JNI reference here.
		/// </summary>
		protected virtual void Dispose(bool disposing) { }

		public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return (T)(object)GetObject(handle, transfer, typeof(T));
		}

		public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T>(handle, transfer);
		}

		// The managed object for a Java handle: the one bound to it, else a new wrapper of the asked type
		// (for an interface, its Invoker named in the interface's [Register]).
		public static IJavaObject GetObject(IntPtr handle, JniHandleOwnership transfer, Type type)
		{
			if (handle == IntPtr.Zero) return null;
			lock (instances)
				if (instances.TryGetValue(handle, out var weak) && weak.TryGetTarget(out Object known) && type.IsInstanceOfType(known)) return known;
			if (JNIEnv.Target(handle) is Object managed && type.IsInstanceOfType(managed)) return managed;
			Type wrapper = type;
			if (type.IsInterface)
			{
				string invoker = type.GetCustomAttribute<RegisterAttribute>()?.Connector;
				wrapper = invoker == null ? null : type.Assembly.GetType(invoker);
				if (wrapper == null) return null;
			}
			return (IJavaObject)Activator.CreateInstance(wrapper, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { handle, transfer }, null);
		}

		public override string ToString()
		{
			object target = JNIEnv.Target(Handle);
			return target is Object || target == null ? base.ToString() : target.ToString();
		}
	}

	public partial class Throwable : Exception, IJavaObject
	{
		public IntPtr Handle { get; private set; }
		public Throwable() { Handle = JNIEnv.Ref(this); }
		public Throwable(string message) : base(message) { Handle = JNIEnv.Ref(this); }
		public Throwable(IntPtr handle, JniHandleOwnership transfer) : base(JNIEnv.Target(handle)?.ToString()) { Handle = handle; }
		/// <summary>
		/// Does nothing and the handle stays in the table, unlike Mono.Android, which releases the
		/// reference.
		/// </summary>
		public void Dispose() { }
	}

	public partial class Enum : Object
	{
		protected Enum(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }
	}

	public static partial class JavaSystem
	{
		// Ends the process, as System.exit does.
		public static void Exit(int status) { Environment.Exit(status); }
	}
}

namespace Java.Interop
{
	public static partial class TypeManager
	{
		static readonly Dictionary<string, Converter<string, Type>> packages = new Dictionary<string, Converter<string, Type>>();

		public static void RegisterPackages(string[] names, Converter<string, Type>[] lookups)
		{
			lock (packages) for (int i = 0; i < names.Length; i++) packages[names[i]] = lookups[i];
		}

		public static string LookupTypeMapping(string[] mappings, string javaType)
		{
			string entry = mappings.FirstOrDefault(m => m.StartsWith(javaType + ":", StringComparison.Ordinal));
			return entry?.Substring(javaType.Length + 1);
		}
	}
}
