// Stand-in for Microsoft.VisualBasic.CompilerServices.NewLateBinding: VB late binding (obj.Member(args) on Object) through reflection.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Microsoft.VisualBasic.CompilerServices
{
    /// <summary>
    /// Gets, calls and sets members by name at run time, VB style: names ignore case, an empty name means the default member
    /// (DefaultMemberAttribute or indexer), arguments to a parameterless property index its value, optional parameters may
    /// be left out. COM objects go through IDispatch (Type.InvokeMember).
    /// </summary>
    public sealed partial class NewLateBinding
    {
        private const BindingFlags Instance = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.IgnoreCase | BindingFlags.FlattenHierarchy;

        private NewLateBinding()
        {
        }

        public static object LateGet(object Instance, Type Type, string MemberName, object[] Arguments, string[] ArgumentNames, Type[] TypeArguments, bool[] CopyBack)
        {
            return Invoke(Instance, Type, MemberName, Arguments ?? new object[0], ArgumentNames, CopyBack, true);
        }

        public static object LateCall(object Instance, Type Type, string MemberName, object[] Arguments, string[] ArgumentNames, Type[] TypeArguments, bool[] CopyBack, bool IgnoreReturn)
        {
            return Invoke(Instance, Type, MemberName, Arguments ?? new object[0], ArgumentNames, CopyBack, false);
        }

        /// <summary>Sets a property or field; the last argument is the value, those before it are indexes.</summary>
        public static void LateSet(object Instance, Type Type, string MemberName, object[] Arguments, string[] ArgumentNames, Type[] TypeArguments)
        {
            if (!TrySet(Instance, Type, MemberName, Arguments ?? new object[0]))
                throw MissingMember(Instance, Type, MemberName);
        }

        /// <summary>Like LateSet; with OptimisticSet a member that cannot be set is left alone.</summary>
        public static void LateSetComplex(object Instance, Type Type, string MemberName, object[] Arguments, string[] ArgumentNames, Type[] TypeArguments, bool OptimisticSet, bool RValueBase)
        {
            if (!TrySet(Instance, Type, MemberName, Arguments ?? new object[0]) && !OptimisticSet)
                throw MissingMember(Instance, Type, MemberName);
        }

        private static object Invoke(object instance, Type type, string name, object[] args, string[] argNames, bool[] copyBack, bool wantValue)
        {
            if (instance == null && type == null)
                throw new NullReferenceException("Object variable or With block variable not set.");
            type = type ?? instance.GetType();
            if (instance != null && Marshal.IsComObject(instance))
            {
                return type.InvokeMember(string.IsNullOrEmpty(name) ? "" : name, BindingFlags.InvokeMethod | BindingFlags.GetProperty,
                    null, instance, args, null, CultureInfo.CurrentCulture, argNames);
            }

            if (string.IsNullOrEmpty(name))
                return GetDefault(instance, type, args);

            MemberInfo[] members = type.GetMember(name, MemberTypes.Method | MemberTypes.Property | MemberTypes.Field, Instance);
            if (members.Length == 0)
                throw MissingMember(instance, type, name);

            var methods = members.OfType<MethodInfo>().Cast<MethodBase>().ToList();
            if (methods.Count > 0)
            {
                MethodBase method = Choose(methods, args, out object[] callArgs);
                if (method == null)
                    throw MissingMember(instance, type, name);
                object result = Call(method, instance, callArgs, args, copyBack);
                return wantValue || ((MethodInfo)method).ReturnType != typeof(void) ? result : null;
            }

            var properties = members.OfType<PropertyInfo>().Where(p => p.GetGetMethod() != null).ToList();
            if (properties.Count > 0)
            {
                MethodBase getter = Choose(properties.Select(p => (MethodBase)p.GetGetMethod()).ToList(), args, out object[] callArgs);
                if (getter != null)
                    return Call(getter, instance, callArgs, args, copyBack);
                // The arguments index the value of a parameterless property: obj.Items(1).
                PropertyInfo plain = properties.FirstOrDefault(p => p.GetIndexParameters().Length == 0);
                if (plain != null && args.Length > 0)
                    return GetDefault(plain.GetValue(instance, null), null, args);
                throw MissingMember(instance, type, name);
            }

            FieldInfo field = members.OfType<FieldInfo>().FirstOrDefault();
            if (field != null)
            {
                object value = field.GetValue(instance);
                return args.Length == 0 ? value : GetDefault(value, null, args);
            }
            throw MissingMember(instance, type, name);
        }

        /// <summary>Reads the default member: an array element, the DefaultMember or the indexer.</summary>
        private static object GetDefault(object instance, Type type, object[] args)
        {
            if (instance == null)
                throw new NullReferenceException("Object variable or With block variable not set.");
            if (args.Length == 0)
                return instance;
            if (instance is Array array)
                return array.GetValue(args.Select(Conversions.ToInteger).ToArray());
            type = type ?? instance.GetType();
            if (Marshal.IsComObject(instance))
                return type.InvokeMember("", BindingFlags.InvokeMethod | BindingFlags.GetProperty, null, instance, args, null, CultureInfo.CurrentCulture, null);
            var getters = DefaultMembers(type).OfType<PropertyInfo>().Where(p => p.GetGetMethod() != null).Select(p => (MethodBase)p.GetGetMethod())
                .Concat(DefaultMembers(type).OfType<MethodInfo>()).ToList();
            MethodBase getter = Choose(getters, args, out object[] callArgs);
            if (getter == null)
                throw new MissingMemberException("No default member found for type '" + type.Name + "'.");
            return Call(getter, instance, callArgs, args, null);
        }

        private static IEnumerable<MemberInfo> DefaultMembers(Type type)
        {
            var attribute = (DefaultMemberAttribute)Attribute.GetCustomAttribute(type, typeof(DefaultMemberAttribute), true);
            string name = attribute?.MemberName ?? "Item";
            return type.GetMember(name, MemberTypes.Method | MemberTypes.Property, Instance);
        }

        private static bool TrySet(object instance, Type type, string name, object[] args)
        {
            if (instance == null && type == null)
                throw new NullReferenceException("Object variable or With block variable not set.");
            if (args.Length == 0)
                throw new ArgumentException("A value to set is needed.");
            type = type ?? instance.GetType();
            if (instance != null && Marshal.IsComObject(instance))
            {
                type.InvokeMember(name ?? "", BindingFlags.SetProperty, null, instance, args, null, CultureInfo.CurrentCulture, null);
                return true;
            }

            object value = args[args.Length - 1];
            object[] indexes = args.Take(args.Length - 1).ToArray();
            IEnumerable<MemberInfo> members = string.IsNullOrEmpty(name)
                ? DefaultMembers(type)
                : type.GetMember(name, MemberTypes.Property | MemberTypes.Field, Instance);

            var setters = members.OfType<PropertyInfo>().Where(p => p.GetSetMethod() != null).Select(p => (MethodBase)p.GetSetMethod()).ToList();
            MethodBase setter = Choose(setters, args, out object[] callArgs);
            if (setter != null)
            {
                setter.Invoke(instance, callArgs);
                return true;
            }

            FieldInfo field = members.OfType<FieldInfo>().FirstOrDefault(f => !f.IsInitOnly && !f.IsLiteral);
            if (field != null && indexes.Length == 0)
            {
                field.SetValue(instance, ConvertTo(value, field.FieldType));
                return true;
            }

            // Indexes applied to a parameterless property's value: obj.Items(1) = value.
            PropertyInfo plain = members.OfType<PropertyInfo>().FirstOrDefault(p => p.GetIndexParameters().Length == 0 && p.GetGetMethod() != null);
            if (plain != null && indexes.Length > 0)
            {
                object target = plain.GetValue(instance, null);
                if (target is Array array)
                {
                    array.SetValue(ConvertTo(value, array.GetType().GetElementType()), indexes.Select(Conversions.ToInteger).ToArray());
                    return true;
                }
                return target != null && TrySet(target, null, null, args);
            }
            return false;
        }

        /// <summary>Picks the first method the arguments fit, filling left-out optional parameters and converting values.</summary>
        private static MethodBase Choose(IList<MethodBase> candidates, object[] args, out object[] callArgs)
        {
            foreach (MethodBase method in candidates.OrderBy(m => m.GetParameters().Length != args.Length))
            {
                ParameterInfo[] parameters = method.GetParameters();
                if (TryBuildArguments(parameters, args, out callArgs))
                    return method;
            }
            callArgs = null;
            return null;
        }

        private static bool TryBuildArguments(ParameterInfo[] parameters, object[] args, out object[] callArgs)
        {
            callArgs = null;
            bool hasParamArray = parameters.Length > 0 && parameters[parameters.Length - 1].IsDefined(typeof(ParamArrayAttribute), false);
            int fixedCount = hasParamArray ? parameters.Length - 1 : parameters.Length;
            if (args.Length > fixedCount && !hasParamArray)
                return false;

            var result = new object[parameters.Length];
            for (int i = 0; i < fixedCount; i++)
            {
                Type target = parameters[i].ParameterType;
                if (target.IsByRef)
                    target = target.GetElementType();
                if (i < args.Length && !(args[i] is Missing))
                {
                    if (!TryConvert(args[i], target, out result[i]))
                        return false;
                }
                else if (parameters[i].IsOptional)
                {
                    result[i] = parameters[i].HasDefaultValue ? parameters[i].DefaultValue : Missing.Value;
                }
                else
                {
                    return false;
                }
            }
            if (hasParamArray)
            {
                Type elementType = parameters[fixedCount].ParameterType.GetElementType();
                int extra = Math.Max(0, args.Length - fixedCount);
                Array rest = Array.CreateInstance(elementType, extra);
                for (int i = 0; i < extra; i++)
                {
                    if (!TryConvert(args[fixedCount + i], elementType, out object item))
                        return false;
                    rest.SetValue(item, i);
                }
                result[fixedCount] = rest;
            }
            callArgs = result;
            return true;
        }

        private static object Call(MethodBase method, object instance, object[] callArgs, object[] args, bool[] copyBack)
        {
            try
            {
                object result = method.Invoke(method.IsStatic ? null : instance, callArgs);
                ParameterInfo[] parameters = method.GetParameters();
                for (int i = 0; i < Math.Min(args.Length, parameters.Length); i++)
                {
                    if (parameters[i].ParameterType.IsByRef)
                    {
                        args[i] = callArgs[i];
                        if (copyBack != null && i < copyBack.Length)
                            copyBack[i] = true;
                    }
                }
                return result;
            }
            catch (TargetInvocationException ex) when (ex.InnerException != null)
            {
                throw ex.InnerException;
            }
        }

        private static object ConvertTo(object value, Type target)
        {
            if (TryConvert(value, target, out object result))
                return result;
            throw new InvalidCastException("Conversion from type '" + (value?.GetType().Name ?? "Nothing") + "' to type '" + target.Name + "' is not valid.");
        }

        private static bool TryConvert(object value, Type target, out object result)
        {
            result = value;
            if (value == null)
            {
                result = target.IsValueType ? Activator.CreateInstance(target) : null;
                return true;
            }
            if (target.IsInstanceOfType(value))
                return true;
            Type underlying = Nullable.GetUnderlyingType(target) ?? target;
            try
            {
                if (underlying.IsEnum)
                {
                    if (value is string name)
                        result = Enum.Parse(underlying, name, true);
                    else if (value is Enum || Conversions.IsNumeric(value))
                        result = Enum.ToObject(underlying, Conversions.ToInteger(value));
                    else
                        return false;
                    return true;
                }
                if (underlying == typeof(string))
                {
                    result = Conversions.ToString(value);
                    return true;
                }
                if (underlying == typeof(bool))
                {
                    result = Conversions.ToBoolean(value);
                    return true;
                }
                if (underlying == typeof(DateTime))
                {
                    result = Conversions.ToDate(value);
                    return true;
                }
                if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(underlying) && underlying.IsPrimitive || underlying == typeof(decimal))
                {
                    result = underlying == typeof(decimal) ? Conversions.ToDecimal(value)
                        : Convert.ChangeType(value is bool b ? (b ? -1 : 0) : value is string s ? Conversions.ToDouble(s) : value, underlying, CultureInfo.CurrentCulture);
                    return true;
                }
            }
            catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is OverflowException || ex is ArgumentException)
            {
                return false;
            }
            return false;
        }

        private static MissingMemberException MissingMember(object instance, Type type, string name)
        {
            return new MissingMemberException("Public member '" + name + "' on type '" + (type ?? instance?.GetType())?.Name + "' not found.");
        }
    }
}
