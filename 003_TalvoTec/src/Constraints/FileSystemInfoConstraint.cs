/*
 * Lets callers check a file or directory: the public constructor wraps the FileSystemInfo and its
 * display name in a FileSystemInfoJudge, which also goes to the ObjectConstraint base. Exists and
 * NotExists call the base OnFailed when the judge's matching flag is false. The Extension, Name
 * and FullName getters hand out string constraints hooked into this object's failure reporting.
 */
using System.IO;
using TalvoTec.Judgements;

namespace TalvoTec.Constraints {
    /// <summary>
    /// FileSystemInfoJudgeに対する制約を定義したクラスです。
    /// </summary>
    public class FileSystemInfoConstraint : ObjectConstraint , IFileSystemInfoConstraint {

        /// <summary>
        /// FileSystemInfoJudge。
        /// </summary>
        private readonly FileSystemInfoJudge _fileSystemInfoJudge ;

        public FileSystemInfoConstraint( FileSystemInfo aTargetInfo , string aTargetName ):this( new FileSystemInfoJudge(aTargetInfo,aTargetName))
        {
            // 処理なし。
        }

        /// <summary>
        /// The same judge is passed to the base and kept here with its own type, so the
        /// file-specific members can read it.
        /// </summary>
        internal FileSystemInfoConstraint( FileSystemInfoJudge aJudge ) : base( aJudge )
        {
            _fileSystemInfoJudge = aJudge ;
        }

        public IStringConstraint Extension
        {
            get{
                // A new StringConstraint is built on every read and bound with BindFailedEvent, so
                // its failures are reported through this constraint as well.
                StringConstraint realConstraint = new StringConstraint(FileSystemInfoJudge.Extensions);
                BindFailedEvent( realConstraint );
                return realConstraint ;
            }
        }

        public IStringConstraint Name
        {
            get{
                StringConstraint realConstraint = new StringConstraint(FileSystemInfoJudge.Name);
                BindFailedEvent( realConstraint );
                return realConstraint ;
            }
        }

        public IStringConstraint FullName
        {
            get{
                StringConstraint realConstraint = new StringConstraint(FileSystemInfoJudge.FullPath);
                BindFailedEvent( realConstraint );
                return realConstraint ;
            }
        }
        
        /// <summary>
        /// このクラスが保持するJudgeを取得します。
        /// </summary>
        protected FileSystemInfoJudge FileSystemInfoJudge
        {
            get{ return _fileSystemInfoJudge ; }
        }

        public void Exists()
        {
            if(!FileSystemInfoJudge.Exists){
                OnFailed();
            }
        }

        public void NotExists()
        {
            if(!FileSystemInfoJudge.NotExists){
                OnFailed();
            }
        }
    } // end class
    
} // end namespace
