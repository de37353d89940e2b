/*
 * Collects static helpers for the framework's type handling. They widen System.Drawing integer
 * structs to their float forms and recognize numeric and base types by object, Type or name. They
 * also map C# aliases to full System names, read properties by reflection, and walk base-class
 * chains or interface lists by full name. The name helpers work together: ToFullBaseTypeName asks
 * IsBaseTypeName first and only rewrites names that check accepts. The reflection helpers check
 * their arguments through ForArgument before touching the object.
 */
using System;
using System.Drawing;
using System.Reflection;

using static TalvoTec.Framework.Expects;

namespace TalvoTec.Core {
    /// <summary>
    /// データタイプに関わるユーティリティをまとめたクラス
    /// </summary>
    internal static class TypeUtility {
        /// <summary>Rectangle構造体をRectangleF構造体に変換する</summary>
        public static RectangleF ToRectangleF(Rectangle aRectangle) {
            // Each int is widened to float, which is exact only up to 16777216; a coordinate of
            // 16777217 becomes 16777216 in the result.
            return new RectangleF(aRectangle.X, aRectangle.Y, aRectangle.Width, aRectangle.Height);
        }

        /// <summary>Point構造体をPointF構造体に変換する</summary>
        public static PointF ToPointF(Point aPoint) {
            // This uses the same widening as ToRectangleF, so each coordinate is exact only up to
            // 16777216.
            return new PointF(aPoint.X, aPoint.Y);
        }

        /// <summary>Size構造体をSizeF構造体に変換する</summary>
        public static SizeF ToSizeF(Size aSize) {
            return new SizeF(aSize.Width, aSize.Height);
        }

        /// <summary>
        /// 与えられたオブジェクトが数値型をもつかどうか
        /// </summary>
        public static bool IsNumberType(this Object anObject) {
            // Null has no type, so it counts as non-numeric instead of throwing.
            if(anObject == null) {
                return false;
            }
            Type type = anObject.GetType();

            // The test is on the exact runtime type: char, bool and boxed enums return false,
            // while a boxed int? with a value arrives as int and returns true.
            if(type == typeof(byte) ||
                type == typeof(sbyte) ||
                type == typeof(short) ||
                type == typeof(int) ||
                type == typeof(long) ||
                type == typeof(ushort) ||
                type == typeof(uint) ||
                type == typeof(ulong) ||
                type == typeof(float) ||
                type == typeof(double) ||
                type == typeof(decimal)) {
                return true;
            }
            return false;
        }

        #region リフレクション
        /// <summary>
        /// The default flags search instance and static, public and non-public members, so private
        /// properties are read too.
        /// </summary>
        public static Object GetPropertyValue(Object anObject, String aProperyName) {
            return GetPropertyValue(anObject, aProperyName, 
                BindingFlags.Instance | BindingFlags.Static 
                | BindingFlags.Public | BindingFlags.NonPublic
                | BindingFlags.GetProperty);
        }

        public static Object GetPropertyValue(Object anObject, String aProperyName, BindingFlags aBindingFlags) {
            // Both checks run before reflection, so ForArgument rejects a null target or a blank
            // name before GetType or InvokeMember is reached.
            ForArgument.That(anObject, "anObject").IsNotNull();
            ForArgument.That(aProperyName, "aProperyName").IsNotEmptyByTrimmed();

            // InvokeMember runs the getter with no index arguments; an exception thrown inside the
            // getter surfaces wrapped in TargetInvocationException.
            return anObject.GetType().InvokeMember(aProperyName, aBindingFlags, null, anObject, null);
        }

        /// <summary>オブジェクトの型名を返す、nullの場合は"&lt;null&gt;"を返す</summary>
        public static String GetTypeName(Object aSourceObject) {
            // Null is answered with a marker text rather than an exception, so null values can be
            // passed when building messages.
            if(aSourceObject == null) {
                return "<null>";
            }
            // Name carries no namespace, so System.Text.StringBuilder gives "StringBuilder" and a
            // generic list gives "List`1".
            return aSourceObject.GetType().Name;
        }

        public static Boolean HasPropertyName(Object anObject, String aName) {
            return HasPropertyName(anObject, aName, 
                BindingFlags.Instance | BindingFlags.Static 
                | BindingFlags.Public | BindingFlags.NonPublic
                | BindingFlags.GetProperty);
        }

        public static Boolean HasPropertyName(Object anObject, String aName, BindingFlags aBindingFlags) {
            ForArgument.That(anObject, "anObject").IsNotNull();
            ForArgument.That(aName, "aName").IsNotEmptyByTrimmed();

            // GetProperty by name throws AmbiguousMatchException when more than one property of
            // that name matches the flags, for example a hiding property in a derived class.
            return anObject.GetType().GetProperty(aName, aBindingFlags) != null;
        }
        #endregion

        #region 型の名前操作
        /// <summary>指定したエイリアスからフルネームを得る</summary>
        public static String ToFullBaseTypeName(String anAliasTypeName) {
            ForArgument.That(anAliasTypeName, "anAliasTypeName").IsNotEmptyByTrimmed();

            // Names that IsBaseTypeName rejects come back unchanged, so "Guid" stays "Guid".
            if (! IsBaseTypeName(anAliasTypeName)) {
                return anAliasTypeName;
            }

            Boolean isArray = false;
            // Only one trailing "[]" is handled. "int[]" becomes "System.Int32[]", while "int[][]"
            // was already rejected above, because stripping one pair leaves "int[]", which is not
            // a base name.
            if(anAliasTypeName.Contains("[]")) {
                isArray = true;
                anAliasTypeName = anAliasTypeName.Substring(0, anAliasTypeName.Length - "[]".Length);
            }

            String returnValue;
            switch(anAliasTypeName) {
            case "object":
                returnValue = "System.Object";
                break;
            case "string":
                returnValue = "System.String";
                break;
            case "byte":
                returnValue = "System.Byte";
                break;
            case "sbyte":
                returnValue = "System.SByte";
                break;
            case "short":
                returnValue = "System.Int16";
                break;
            case "int":
                returnValue = "System.Int32";
                break;
            case "long":
                returnValue = "System.Int64";
                break;
            case "ushort":
                returnValue = "System.UInt16";
                break;
            case "uint":
                returnValue = "System.UInt32";
                break;
            case "ulong":
                returnValue = "System.UInt64";
                break;
            case "float":
                returnValue = "System.Single";
                break;
            case "double":
                returnValue = "System.Double";
                break;
            case "char":
                returnValue = "System.Char";
                break;
            case "bool":
                returnValue = "System.Boolean";
                break;
            case "decimal":
                returnValue = "System.Decimal";
                break;
            default:
                // Full names such as "System.Int32" pass the base-name check but match no alias,
                // so they are returned as given.
                returnValue = anAliasTypeName;
                break;
            }

            if(isArray) {
                // The array suffix stripped earlier is put back after the alias is resolved.
                returnValue += "[]";
            }
            return returnValue;
        }

        /// <summary>パスを除いた型の名前のみを返す</summary>
        public static String ToTypeNameOnly(String aFullTypeName) {
            // Unlike the helpers that use ForArgument, these checks throw ArgumentNullException
            // and ArgumentException directly.
            if (aFullTypeName == null) {
                throw new ArgumentNullException("aFullTypeName");
            }
            if (aFullTypeName.Trim().Length == 0) {
                throw new ArgumentException("?B", "aFullTypeName");
            }
            // A name without a dot is already bare and is returned whole.
            if (aFullTypeName.IndexOf(".") == -1) {
                return aFullTypeName;
            }

            Int32 lastIndex = aFullTypeName.LastIndexOf(".");

            // Everything after the last dot is kept: "System.Int32[]" gives "Int32[]", and
            // "System.Collections.ArrayList" gives "ArrayList".
            return aFullTypeName.Substring(lastIndex + 1, aFullTypeName.Length - lastIndex - 1);
            }
            #endregion

        #region 型の判断
        /// <summary>指定したオブジェクトの型が、基本データ型かを判断する</summary>
        public static Boolean IsBaseType(Type aType) {
            if (aType == null) {
                throw new ArgumentNullException("aType");
            }

            // The comparison is on the exact FullName. Array types such as System.Int32[] and
            // generic types such as Nullable<int> return false, while System.Object returns true.
            if (aType.FullName == "System.Object"
                || aType.FullName == "System.String"
                || aType.FullName == "System.Byte"
                || aType.FullName == "System.SByte"
                || aType.FullName == "System.Int16"
                || aType.FullName == "System.Int32"
                || aType.FullName == "System.Int64"
                || aType.FullName == "System.UInt16"
                || aType.FullName == "System.UInt32"
                || aType.FullName == "System.UInt64"
                || aType.FullName == "System.Single"
                || aType.FullName == "System.Double"
                || aType.FullName == "System.Char"
                || aType.FullName == "System.Boolean"
                || aType.FullName == "System.Decimal") {
                return true;
            }
            return false;
        }

        /// <summary>指定したオブジェクトの型名が、基本データ型かを判断する</summary>
        public static Boolean IsBaseTypeName(String aTypeName) {
            if (aTypeName == null) {
                throw new ArgumentNullException("aTypeName");
            }
            if (aTypeName.Trim().Length == 0) {
                throw new ArgumentException("?B", "aTypeName");
            }

            // A trailing "[]" is stripped once before matching, so this accepts "int[]" although
            // IsBaseType rejects typeof(int[]). Matching is case-sensitive, so "Int" is rejected.
            if(aTypeName.Contains("[]")) {
                aTypeName = aTypeName.Substring(0, aTypeName.Length - "[]".Length);
            }

            if (aTypeName == "System.Object"
                || aTypeName == "System.String"
                || aTypeName == "System.Byte"
                || aTypeName == "System.SByte"
                || aTypeName == "System.Int16"
                || aTypeName == "System.Int32"
                || aTypeName == "System.Int64"
                || aTypeName == "System.UInt16"
                || aTypeName == "System.UInt32"
                || aTypeName == "System.UInt64"
                || aTypeName == "System.Single"
                || aTypeName == "System.Double"
                || aTypeName == "System.Char"
                || aTypeName == "System.Boolean"
                || aTypeName == "System.Decimal"
                || aTypeName == "object"
                || aTypeName == "string"
                || aTypeName == "byte"
                || aTypeName == "sbyte"
                || aTypeName == "short"
                || aTypeName == "int"
                || aTypeName == "long"
                || aTypeName == "ushort"
                || aTypeName == "uint"
                || aTypeName == "ulong"
                || aTypeName == "float"
                || aTypeName == "double"
                || aTypeName == "char"
                || aTypeName == "bool"
                || aTypeName == "decimal") {
                return true;
            }
            return false;
        }

        /// <summary>指定したオブジェクトが、基本データ型かを判断する</summary>
        public static Boolean IsBaseTypeObject(Object aTargetObject) {
            // Null throws here, while IsNumberType returns false for null, so callers mixing the
            // two must handle null before this call.
            if (aTargetObject == null) {
                throw new ArgumentNullException("aTargetObject");
            }
            // Unlike IsBaseType, plain object is not in this list, so new object() returns false
            // while typeof(object) passes IsBaseType.
            if (aTargetObject is string
                || aTargetObject is byte
                || aTargetObject is sbyte
                || aTargetObject is short
                || aTargetObject is int
                || aTargetObject is long
                || aTargetObject is ushort
                || aTargetObject is uint
                || aTargetObject is ulong
                || aTargetObject is float
                || aTargetObject is double
                || aTargetObject is char
                || aTargetObject is bool
                || aTargetObject is decimal) {
                return true;
            }
            return false;
        }

        /// <summary>親のクラス名を指定し、それを継承しているか</summary>
        /// <remarks> 継承されているクラスかどうか、System.Objectの場合は必ずtrueを返します</remarks>
        public static Boolean IsInherited(Object aTargetObject, String anAbstractTypeFullName) {
            if(aTargetObject == null) {
                throw new ArgumentNullException("aTargetObject");
            }

            if(anAbstractTypeFullName == null) {
                throw new ArgumentNullException("anAbstractTypeFullName");
            }

            // The runtime type of the object is checked, not the declared type of the variable
            // that holds it.
            return IsInherited(aTargetObject.GetType(), anAbstractTypeFullName);
        }

        /// <summary>親のクラス名を指定し、それを継承しているか</summary>
        /// <remarks> 継承されているクラスかどうか、System.Objectの場合は必ずtrueを返します</remarks>
        public static Boolean IsInherited(Type aTargetType, String anAbstractTypeFullName) {
            if(aTargetType == null) {
                throw new ArgumentNullException("aTargetType");
            }
            if(anAbstractTypeFullName == null) {
                throw new ArgumentNullException("anAbstractTypeFullName");
            }

            // Every class derives from System.Object, so that name is answered before any walk;
            // for the same reason, the walk below stops short of Object.
            if(anAbstractTypeFullName == "System.Object") {
                return true;
            }

            // コードからのトレースにてクラス名が一致する場合
            if(aTargetType.FullName == anAbstractTypeFullName) {
                return true;
            }

            // reflectionにてトレースをし続け、クラス名が一致する場合
            // An interface has no base type, so the walk also ends at null.
            for(Type curType = aTargetType; curType != null && curType.FullName != "System.Object"; curType = curType.BaseType) {
                // Only the BaseType chain is followed, never the implemented interfaces. A
                // List<int> checked against "System.Collections.IList" returns false here;
                // IsMountsInterface is the check that finds it.
                if(curType.FullName == anAbstractTypeFullName) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>要求したインターフェイス名を含んでいるかどうか</summary>
        public static Boolean IsMountsInterface(Object aTargetObject, String anInterfaceTypeFullName) {
            if(aTargetObject == null) {
                throw new ArgumentNullException("aTargetObject");
            }
            if(anInterfaceTypeFullName == null) {
                throw new ArgumentNullException("anInterfaceTypeFullName");
            }

            return IsMountsInterface(aTargetObject.GetType(), anInterfaceTypeFullName);
        }

        /// <summary>要求したインターフェイス名を含んでいるかどうか</summary>
        public static Boolean IsMountsInterface(Type aTargetType, String anInterfaceTypeFullName) {
            // GetInterface matches the simple or the full interface name, and generic interfaces
            // need their arity suffix, as in "System.Collections.Generic.IEnumerable`1".
            if (aTargetType == null) {
                throw new ArgumentNullException("aTargetType");
            }
            if (anInterfaceTypeFullName == null) {
                throw new ArgumentNullException("anInterfaceTypeFullName");
            }

            // 型が実装しているインターフェイスに名前が一致するものがある場合
            if (aTargetType.GetInterface(anInterfaceTypeFullName) != null) {
                return true;
            }
            return false;
        }
        #endregion
    }
}
