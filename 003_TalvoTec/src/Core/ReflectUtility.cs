/*
 * Reflection helpers. Two methods copy any object exposing Count and Item into a list. Others
 * locate an assembly's file, create one or all of its types by name, and gather static methods.
 * The two GetSupportedInstance overloads search a prepared list of instances, such as one from
 * GetInstances, for the first whose type name starts with a role prefix; the second overload also
 * tries the source object's own type, then its interfaces, then its base classes. IsDotNetAssembly
 * reports whether a file on disk can be read as an assembly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace TalvoTec.Core {

    /// <summary>
    /// クラスライブラリに対する反射処理をまとめたクラスです。
    /// </summary>
    internal static class ReflectUtility {


        /// <summary>
        /// 指定されたオブジェクトをList{object}に変換して返します。
        /// </summary>
        public static List<object> ConvertToGenericsList( object aListObject )
        {
            if( aListObject == null ){
                return null;
            }
            // Count is read by name through reflection, so the object needs a public Count
            // property returning an int; a missing property or another return type makes this line
            // throw.
            int cnt = (int)aListObject.GetType().InvokeMember("Count",System.Reflection.BindingFlags.GetProperty,null,aListObject,null);
            List<object> ret = new List<object>();
            // An empty source returns an empty list, not null; null is returned only for a null
            // source.
            if( cnt == 0 ){
                return ret;
            }
            for( int i=0 ; i < cnt ; i++ ){
                // Each element comes from the Item indexer with the index as its only argument, so
                // a List<string> of "a","b" gives Count 2, then Item[0] and Item[1].
                ret.Add( aListObject.GetType().InvokeMember("Item",System.Reflection.BindingFlags.GetProperty,null,aListObject,new object[]{i}));
            }
            return ret;
        }

        /// <summary>
        /// このTypeのオブジェクトをIListに変換します。
        /// </summary>
        public static IList ConvertToList( object aListObject )
        {
            if( aListObject == null ){
                return null;
            }
            // Same reflection steps as ConvertToGenericsList, but the items land in an ArrayList
            // returned as IList.
            int cnt = (int)aListObject.GetType().InvokeMember("Count",System.Reflection.BindingFlags.GetProperty,null,aListObject,null);
            ArrayList ret = new ArrayList();
            if( cnt == 0 ){
                return ret;
            }
            for( int i=0 ; i < cnt ; i++ ){
                ret.Add(aListObject.GetType().InvokeMember("Item",System.Reflection.BindingFlags.GetProperty,null,aListObject,new object[]{i}));            
            }
            return ret;            
        }

        /// <summary>
        /// 実行アセンブリを表すdirectoryを返します。
        /// </summary>
        public static DirectoryInfo GetDirectoryInfo( Assembly aSourceAssembly )
        {
            return GetFileInfo( aSourceAssembly ).Directory ;
        }

        /// <summary>
        /// 実行アセンブリを表すFileを返します。
        /// </summary>
        public static FileInfo GetFileInfo( Assembly aSourceAssembly )
        {
            // Location is used as given; an assembly without a file path has an empty Location,
            // which FileInfo rejects with an exception.
            return new FileInfo( aSourceAssembly.Location );
        }

        /// <summary>
        /// 指定されたアセンブリとクラス名から、指定されたインスタンスを返します。
        /// </summary>
        /// <param name="anAssembly"></param>
        /// <param name="aFullClassName"></param>
        /// <returns></returns>
        public static object GetInstance( Assembly anAssembly , string aFullClassName )
        {
            if( anAssembly == null ){
                throw new ArgumentNullException( "anAssembly" );
            }

            if( aFullClassName == null ){
                throw new ArgumentNullException( "aFullClassName" );
            }

            // A name made only of spaces is rejected, yet a name with surrounding spaces is passed
            // on untrimmed.
            if( aFullClassName.Trim().Length == 0 ){
                throw new ArgumentException(  "空です。" , "aFullClassName" );
            }

            // The second argument makes the type lookup case-insensitive; when no type matches,
            // CreateInstance returns null rather than throwing.
            return anAssembly.CreateInstance(
                                aFullClassName,    // 生成するオブジェクトのクラス
                                true             // 大文字小文字を区別しない
                            );
        }

        /// <summary>
        /// アセンブリ上に存在するインスタンスをすべて返します。
        /// </summary>
        public static ArrayList GetInstances( Assembly anAssembly )
        {
            if( anAssembly == null ){
                throw new ArgumentNullException( "anAssembly" );
            }

            // GetTypes sits outside the try, so a load failure there propagates to the caller.
            List<Type> types = new List<Type>(anAssembly.GetTypes());            
            ArrayList retInstances = new ArrayList();
            foreach( Type type in types ){
                // Types that cannot be created, such as abstract types or those without a public
                // parameterless constructor, throw here and are skipped silently.
                try{
                    retInstances.Add( anAssembly.CreateInstance(
                                type.FullName,    // 生成するオブジェクトのクラス
                                true             // 大文字小文字を区別しない
                            ));
                }catch{
                }
            }
            return retInstances;
        }

        /// <summary>
        /// 静的メソッドリストを返します。
        /// </summary>
        public static List<MethodInfo> GetStaticMethods( Assembly aSourceAssembly )
        {
            Type[] types = aSourceAssembly.GetTypes();
            List<MethodInfo> retMethodInfos = new List<MethodInfo>();
            foreach( Type type in types ){
                // Without FlattenHierarchy, each type gives only its own static methods, public
                // and non-public; nested types appear in GetTypes and add theirs too.
                retMethodInfos.AddRange( type.GetMethods(BindingFlags.Static|BindingFlags.Public|BindingFlags.NonPublic) );
            }
            return retMethodInfos;
        }

        /// <summary>
        /// インスタンス群から適切なインスタンスを取得します。
        /// <para>実装クラス名なら必ずハマり、インタフェース名でもハマり、文字列が含まれるだけでもハマるので注意すること！！</para>
        /// </summary>
        /// <exception cref="InvalidOperationException">対応するインスタンスが見つからない場合に発生します。</exception>
        public static object GetSupportedInstance( ArrayList someImplementInstances , string aRoleName )
        {
            //指定された名称で始まるデフォルト名を捜す。
            for( int i = 0 ; i < someImplementInstances.Count ; i++ ){
                object imple =  someImplementInstances[i];
                // List order decides: the first instance whose type name starts with aRoleName
                // wins. A role of "Null" could return NullObjectConstraint or
                // NullDateTimeConstraint, whichever comes first. An empty list goes straight to
                // the exception below.
                if( imple.GetType().Name.StartsWith( aRoleName ) ){
                    return imple;
                }
            }
            throw new System.InvalidOperationException( "対応するインスタンスは存在しません。" + System.Environment.NewLine + "    aRoleName : " + aRoleName  );
        }

        /// <summary>
        /// インスタンス群から適切なインスタンスを取得します。
        /// <para>実装クラス名なら必ずハマり、インタフェース名でもハマり、文字列が含まれるだけでもハマるので注意すること！！</para>
        /// </summary>
        /// <exception cref="InvalidOperationException">対応するインスタンスが見つからない場合に発生します。</exception>
        public static object GetSupportedInstance( ArrayList someImplementInstances , string aRoleName , object aSourceObject )
        {
            if( aSourceObject == null ){
                return null;
            }

            Type sourceType = aSourceObject.GetType();

            //指定された名称で始まるデフォルト名を捜す。
            for( int i = 0 ; i < someImplementInstances.Count ; i++ ){
                object imple =  someImplementInstances[i];
                // First pass: the role plus the source's own type name. With role "Null" and a
                // DateTime source the prefix is "NullDateTime", which NullDateTimeConstraint
                // matches.
                if( imple.GetType().Name.StartsWith( aRoleName + sourceType.Name ) ){
                    return imple;
                }
            }

            //対応したインターフェースを持っているインスタンスを捜す
            Type[] interfaces = sourceType.GetInterfaces();

            for( int i = 0 ; i < interfaces.GetLength(0) ; i++ ){
                Type ifc = interfaces[i];
                for( int j = 0 ; j < someImplementInstances.Count ; j++ ){
                    object imple =  someImplementInstances[j];
                    // Second pass, per interface in the order GetInterfaces returns them: the
                    // prefix is the role plus the interface name, or plus that name without its
                    // first character, so IObjectConstraint also matches a type named
                    // NullObjectConstraint.
                    if( imple.GetType().Name.StartsWith( aRoleName + ifc.Name ) || 
                        imple.GetType().Name.StartsWith( aRoleName + ifc.Name.Substring(1) )
                        ){
                        return imple;
                    }
                }
            }

            //基底クラスに合致したインスタンスを捜す
            Type parentType = sourceType.BaseType;
            // Third pass climbs BaseType until it is null, so System.Object is tried last, with
            // the prefix aRoleName followed by "Object".
            while( parentType != null ){

                for( int i = 0 ; i < someImplementInstances.Count ; i++ ){
                    object imple =  someImplementInstances[i];
                    if( imple.GetType().Name.StartsWith( aRoleName + parentType.Name )){
                        return imple;
                    }
                }

                parentType = parentType.BaseType ;
            }

            throw new InvalidOperationException( "対応するインスタンスは存在しません。" );
        }

        public static bool IsDotNetAssembly( System.IO.FileInfo aTargetFileInfo )
        {
            // The file must exist; a missing file throws InvalidOperationException instead of
            // returning false.
            if(!aTargetFileInfo.Exists){
                throw new System.InvalidOperationException("ファイルが存在しません。");
            }

            try{
                // Any failure to read an assembly name counts as not a .NET assembly; the file is
                // read without loading it into the current domain.
                AssemblyName.GetAssemblyName( aTargetFileInfo.FullName );
            }catch{
                return false ;
            }

            return true ;
        }
    } // end class
} // end namespace
