using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using EnvDTE;
using TalvoTec;
using TalvoTec.Framework;
using TalvoTec.Judgements;
using TalvoTec.Constraints.Nullifiers;

namespace TalvoTec.Constraints
{
    /// <summary>
    /// 판정 대상별 Constraint 를 생성하여 반환한다.<br />
    /// Assertion 용 provider 는 VisualStudio 의 활성 구성이 Debug 가 아니면 Null Constraint 를 반환한다.
    /// </summary>
    public class ConstraintProvider
    {

        #region 멤버 변수

        /// <summary>
        /// 검증에 의해서 판정 실패가 될때 실행되는 event handler.
        /// </summary>
        private readonly EventHandler<JudgementFailedEventArgs> _failedEventHandler;

        /// <summary>
        /// True for providers built for assertion checks; together with the Debug check it decides
        /// whether the That overloads hand out no-op constraints.
        /// </summary>
        private readonly bool _isAssertionConstraint;

        /// <summary>
        /// 프로젝트가 디버깅 환경(Debugging)상태이면 true, 배포상태(Release)이면 false.
        /// </summary>
        private readonly bool _isDebuggingEnvironment;

        #endregion

        #region 생성자

        /// <summary>
        /// Assertion 용이 아닌 ConstraintProvider 생성.
        /// </summary>
        internal ConstraintProvider(EventHandler<JudgementFailedEventArgs> aFailedEventHandler)
            : this(false, aFailedEventHandler)
        {
        }

        /// <summary>
        /// VisualStudio 디버그 상태 확인하기.
        /// </summary>
        internal ConstraintProvider(bool isAssertionConstraint,
                                    EventHandler<JudgementFailedEventArgs> aFailedEventHandler)
        {
            // Both fields are set before the Visual Studio probe because the probe can return
            // early from the constructor.
            _isAssertionConstraint = isAssertionConstraint;
            _failedEventHandler = aFailedEventHandler;

            // Stays null until an instance answers; the loop below either assigns it or returns,
            // so the foreach never sees null.
            DTE dte = null;
            // Probes registered Visual Studio automation objects from version 7.0 upward in steps
            // of 0.1, stopping at the first one that is running.
            for (double i = 7; ;)
            {
                // Past 20.0 no instance was found, so the provider treats the environment as not
                // debugging and skips the solution scan.
                if (20 < i)
                {
                    this._isDebuggingEnvironment = false;
                    return;
                }
                try
                {
                    // The "#.0" format gives ids like "VisualStudio.DTE.7.0",
                    // "VisualStudio.DTE.14.0"; any failure, including a version not running, falls
                    // through to the next step.
                    dte = (DTE)Marshal.GetActiveObject("VisualStudio.DTE." + i.ToString("#.0", System.Globalization.CultureInfo.InvariantCulture));
                    break;
                }
                catch
                {
                    // Repeated adding of 0.1 to a double drifts slightly, but the one-decimal
                    // format rounds it back, so the id still reads 7.1, 7.2 and so on.
                    i += 0.1;
                }
            }

            // Only the first running instance found is read; with several versions open, the
            // lowest version number wins.
            foreach (EnvDTE.Property aProperty in dte.Solution.Properties)
            {
                // Every property whose name starts with "ActiveConfig" is checked, and the last
                // match decides the result.
                if (aProperty.Name.StartsWith("ActiveConfig"))
                {
                    // The match is case-insensitive and by substring, so any configuration whose
                    // name contains "debug" counts as Debug.
                    if (aProperty.Value.ToString().ToLower().Contains("debug"))
                    {
                        this._isDebuggingEnvironment = true;
                    }
                    else
                    {
                        // If no property matches, the field keeps its default false, the same as a
                        // non-Debug configuration.
                        this._isDebuggingEnvironment = false;
                    }
                }
            }
        }

        /// <summary>
        /// Fixed at construction; a later change of the active configuration in Visual Studio is
        /// not seen by this instance.
        /// </summary>
        private bool IsDebuggingEnvironment => this._isDebuggingEnvironment;

        internal bool IsAssertionConstraint => this._isAssertionConstraint;
        private EventHandler<JudgementFailedEventArgs> FailedEventHandler => this._failedEventHandler;

        /// <summary>
        /// True only for an assertion provider outside a Debug configuration; every That overload
        /// then returns a shared no-op constraint instead of a real one.
        /// </summary>
        private bool IsRequestedNullConstraint
        {
            get
            {
                if (this.IsAssertionConstraint)
                {
                    if (this.IsDebuggingEnvironment)
                    {
                        return false;
                    }
                    return true;
                }
                return false;
            }
        }
        #endregion

        #region That< Type >(),  To< Type >() And Boolean Extensions 과 같은 Normal Constraints들...


        /// <summary>
        /// 대상 Object(targetObject)를 판정하는 IObjectConstraint 을 생성 및 반환한다.
        /// </summary>
        public IObjectConstraint That(object aTargetObject)
        {
            // An empty name is passed when the caller gives none, so failure messages have no
            // target name.
            return this.That(aTargetObject, string.Empty);
        }

        /// <summary>
        /// 대상 Object(targetObject)를 판정하는 IObjectConstraint 을 생성 및 반환한다.
        /// </summary>
        public IObjectConstraint That(object aTargetObject, [NonNullable] string aTargetName)
        {
            // Checked first so that, when assertions are off, no constraint is built and no
            // handler is subscribed.
            if (this.IsRequestedNullConstraint)
            {
                // The shared singleton has no handler attached, so checks made on it never raise.
                return NullObjectConstraint.Instance;
            }
            IObjectConstraint aConstraint = new ObjectConstraint(aTargetObject, aTargetName);
            // Subscribing the provider's handler is what turns a failed check into the exception
            // chosen by the factory method.
            aConstraint.Failed += this.FailedEventHandler;
            return aConstraint;
        }

        /// <summary>
        /// 대상 bool(targetBoolean)의 IsTrue을 판정하는 Constraint을 생성하고 즉시 실행으로 바로 judge 한다.
        /// </summary>
        public void That(bool aTargetBoolean)
        {
            // Unlike the other overloads this one judges at once and returns nothing, so a false
            // value raises right here.
            this.That(aTargetBoolean, string.Empty);
        }

        /// <summary>
        /// 대상 bool(targetBoolean)의 IsTrue을 판정하는 Constraint을 생성하고 즉시 실행으로 바로 judge 한다.
        /// </summary>
        public void That(bool aTargetBoolean, [NonNullable] string aTargetName)
        {
            if (this.IsRequestedNullConstraint)
            {
                // With assertions off the value is never judged, so a false here passes silently.
                return;
            }
            IBooleanConstraint aConstraint = new BooleanConstraint(aTargetBoolean, aTargetName);
            aConstraint.Failed += this.FailedEventHandler;
            // The handler is subscribed before IsTrue runs; reversing the order would let a
            // failure go unreported.
            aConstraint.IsTrue();
        }

        /// <summary>
        /// 대상 char(targetChar)의 Char 속성을 판정하는 ICharConstraint를 생성 및 반환한다.
        /// </summary>
        public ICharConstraint That(char aTargetChar)
        {
            return this.That(aTargetChar, string.Empty);
        }

        /// <summary>
        /// 대상 char(targetChar)의 Char 속성을 판정하는 ICharConstraint를 생성 및 반환한다.
        /// </summary>
        public ICharConstraint That(char aTargetChar, string aTargetName)
        {
            if (this.IsRequestedNullConstraint)
            {
                return NullCharConstraint.Instance;
            }
            ICharConstraint aConstraint = new CharConstraint(aTargetChar, aTargetName);
            // Each call makes a new constraint and subscribes once, so the handler never stacks up
            // on one instance.
            aConstraint.Failed += this.FailedEventHandler;
            return aConstraint;
        }

        /// <summary>
        /// 대상 string(aTargetString)의 String 속성을 판정하는 IStringConstraint 인스턴스를 생성하여 반환한다.
        /// </summary>
        public IStringConstraint That(string aTargetString)
        {
            return this.That(aTargetString, string.Empty);
        }

        /// <summary>
        /// 대상 string(aTargetString)의 String 속성을 판정하는 IStringConstraint 인스턴스를 생성하여 반환한다.
        /// </summary>
        public IStringConstraint That(string aTargetString, string aTargetName)
        {
            if (this.IsRequestedNullConstraint)
            {
                return NullStringConstraint.Instance;
            }
            IStringConstraint aConstraint = new StringConstraint(aTargetString, aTargetName);
            aConstraint.Failed += this.FailedEventHandler;
            return aConstraint;
        }

        /// <summary>
        /// 대상 byte(targetNumber)의 number 속성을 판정하는 INumberConstraint 을 생성 및 반환한다.
        /// </summary>
        public INumberConstraint That(byte aTargetNumber)
        {
            return this.That(aTargetNumber, string.Empty);
        }

        /// <summary>
        /// 대상 byte(targetNumber)의 number 속성을 판정하는 INumberConstraint 을 생성 및 반환한다.
        /// </summary>
        public INumberConstraint That(byte aTargetNumber, string aTargetName)
        {
            if (this.IsRequestedNullConstraint)
            {
                return NullNumberConstraint.Instance;
            }
            // All numeric overloads pass their value to the same NumberConstraint, so one
            // interface covers every integer, floating and decimal type.
            INumberConstraint aConstraint = new NumberConstraint(aTargetNumber, aTargetName);
            aConstraint.Failed += this.FailedEventHandler;
            return aConstraint;
        }

        /// <summary>
        /// 대상 sbyte(targetNumber)의 number 속성을 판정하는 INumberConstraint 을 생성 및 반환한다.
        /// </summary>
        public INumberConstraint That(sbyte aTargetNumber)
        {
            return this.That(aTargetNumber, string.Empty);
        }

        /// <summary>
        /// 대상 sbyte(targetNumber)의 number 속성을 판정하는 INumberConstraint 을 생성 및 반환한다.
        /// </summary>
        public INumberConstraint That(sbyte aTargetNumber, string aTargetName)
        {
            if (this.IsRequestedNullConstraint)
            {
                return NullNumberConstraint.Instance;
            }
            INumberConstraint aConstraint = new NumberConstraint(aTargetNumber, aTargetName);
            aConstraint.Failed += this.FailedEventHandler;
            return aConstraint;
        }

        /// <summary>
        /// 대상 short(targetNumber)의 number 속성을 판정하는 INumberConstraint 을 생성 및 반환한다.
        /// </summary>
        public INumberConstraint That(short aTargetNumber)
        {
            return this.That(aTargetNumber, string.Empty);
        }

        /// <summary>
        /// 대상 short(targetNumber)의 number 속성을 판정하는 INumberConstraint 을 생성 및 반환한다.
        /// </summary>
        public INumberConstraint That(short aTargetNumber, string aTargetName)
        {
            if (this.IsRequestedNullConstraint)
            {
                return NullNumberConstraint.Instance;
            }
            INumberConstraint aConstraint = new NumberConstraint(aTargetNumber, aTargetName);
            aConstraint.Failed += this.FailedEventHandler;
            return aConstraint;
        }

        /// <summary>
        /// 대상 int(targetNumber)의 number 속성을 판정하는 INumberConstraint 을 생성 및 반환한다.
        /// </summary>
        public INumberConstraint That(int aTargetNumber)
        {
            return this.That(aTargetNumber, string.Empty);
        }

        /// <summary>
        /// 대상 int(targetNumber)의 number 속성을 판정하는 INumberConstraint 을 생성 및 반환한다.
        /// </summary>
        public INumberConstraint That(int aTargetNumber, string aTargetName)
        {
            if (this.IsRequestedNullConstraint)
            {
                return NullNumberConstraint.Instance;
            }
            INumberConstraint aConstraint = new NumberConstraint(aTargetNumber, aTargetName);
            aConstraint.Failed += this.FailedEventHandler;
            return aConstraint;
        }

        /// <summary>
        /// 대상 long(targetNumber)의 number 속성을 판정하는 INumberConstraint 을 생성 및 반환한다.
        /// </summary>
        public INumberConstraint That(long aTargetNumber)
        {
            return this.That(aTargetNumber, string.Empty);
        }

        /// <summary>
        /// 대상 long(targetNumber)의 number 속성을 판정하는 INumberConstraint 을 생성 및 반환한다.
        /// </summary>
        public INumberConstraint That(long aTargetNumber, string aTargetName)
        {
            if (this.IsRequestedNullConstraint)
            {
                return NullNumberConstraint.Instance;
            }
            INumberConstraint aConstraint = new NumberConstraint(aTargetNumber, aTargetName);
            aConstraint.Failed += this.FailedEventHandler;
            return aConstraint;
        }

        /// <summary>
        /// 대상 ushort(targetNumber)의 number 속성을 판정하는 INumberConstraint 을 생성 및 반환한다.
        /// </summary>
        public INumberConstraint That(ushort aTargetNumber)
        {
            return this.That(aTargetNumber, string.Empty);
        }

        /// <summary>
        /// 대상 ushort(targetNumber)의 number 속성을 판정하는 INumberConstraint 을 생성 및 반환한다.
        /// </summary>
        public INumberConstraint That(ushort aTargetNumber, string aTargetName)
        {
            if (this.IsRequestedNullConstraint)
            {
                return NullNumberConstraint.Instance;
            }
            INumberConstraint aConstraint = new NumberConstraint(aTargetNumber, aTargetName);
            aConstraint.Failed += this.FailedEventHandler;
            return aConstraint;
        }

        /// <summary>
        /// 대상 uint(targetNumber)의 number 속성을 판정하는 INumberConstraint 을 생성 및 반환한다.
        /// </summary>
        public INumberConstraint That(uint aTargetNumber)
        {
            return this.That(aTargetNumber, string.Empty);
        }

        /// <summary>
        /// 대상 uint(targetNumber)의 number 속성을 판정하는 INumberConstraint 을 생성 및 반환한다.
        /// </summary>
        public INumberConstraint That(uint aTargetNumber, string aTargetName)
        {
            if (this.IsRequestedNullConstraint)
            {
                return NullNumberConstraint.Instance;
            }
            INumberConstraint aConstraint = new NumberConstraint(aTargetNumber, aTargetName);
            aConstraint.Failed += this.FailedEventHandler;
            return aConstraint;
        }

        /// <summary>
        /// 대상 ulong(targetNumber)의 number 속성을 판정하는 INumberConstraint 을 생성 및 반환한다.
        /// </summary>
        public INumberConstraint That(ulong aTargetNumber)
        {
            return this.That(aTargetNumber, string.Empty);
        }

        /// <summary>
        /// 대상 ulong(targetNumber)의 number 속성을 판정하는 INumberConstraint 을 생성 및 반환한다.
        /// </summary>
        public INumberConstraint That(ulong aTargetNumber, string aTargetName)
        {
            if (this.IsRequestedNullConstraint)
            {
                return NullNumberConstraint.Instance;
            }
            INumberConstraint aConstraint = new NumberConstraint(aTargetNumber, aTargetName);
            aConstraint.Failed += this.FailedEventHandler;
            return aConstraint;
        }

        /// <summary>
        /// 대상 float(targetNumber)의 number 속성을 판정하는 INumberConstraint 을 생성 및 반환한다.
        /// </summary>
        public INumberConstraint That(float aTargetNumber)
        {
            return this.That(aTargetNumber, string.Empty);
        }

        /// <summary>
        /// 대상 float(targetNumber)의 number 속성을 판정하는 INumberConstraint 을 생성 및 반환한다.
        /// </summary>
        public INumberConstraint That(float aTargetNumber, string aTargetName)
        {
            if (this.IsRequestedNullConstraint)
            {
                return NullNumberConstraint.Instance;
            }
            INumberConstraint aConstraint = new NumberConstraint(aTargetNumber, aTargetName);
            aConstraint.Failed += this.FailedEventHandler;
            return aConstraint;
        }

        /// <summary>
        /// 대상 double(targetNumber)의 number 속성을 판정하는 INumberConstraint 을 생성 및 반환한다.
        /// </summary>
        public INumberConstraint That(double aTargetNumber)
        {
            return this.That(aTargetNumber, string.Empty);
        }

        /// <summary>
        /// 대상 double(targetNumber)의 number 속성을 판정하는 INumberConstraint 을 생성 및 반환한다.
        /// </summary>
        public INumberConstraint That(double aTargetNumber, string aTargetName)
        {
            if (this.IsRequestedNullConstraint)
            {
                return NullNumberConstraint.Instance;
            }
            INumberConstraint aConstraint = new NumberConstraint(aTargetNumber, aTargetName);
            aConstraint.Failed += this.FailedEventHandler;
            return aConstraint;
        }

        /// <summary>
        /// 대상 decimal(targetNumber)의 number 속성을 판정하는 INumberConstraint 을 생성 및 반환한다.
        /// </summary>
        public INumberConstraint That(decimal aTargetNumber)
        {
            return this.That(aTargetNumber, string.Empty);
        }

        /// <summary>
        /// 대상 decimal(targetNumber)의 number 속성을 판정하는 INumberConstraint 을 생성 및 반환한다.
        /// </summary>
        public INumberConstraint That(decimal aTargetNumber, string aTargetName)
        {
            if (this.IsRequestedNullConstraint)
            {
                return NullNumberConstraint.Instance;
            }
            INumberConstraint aConstraint = new NumberConstraint(aTargetNumber, aTargetName);
            aConstraint.Failed += this.FailedEventHandler;
            return aConstraint;
        }

        /// <summary>
        /// 대상 DateTime(targetDateTime)의 DateTime 속성을 판정하는 IDateTimeConstraint 을 생성 및 반환한다.
        /// </summary>
        public IDateTimeConstraint That(DateTime aTargetDateTime)
        {
            return this.That(aTargetDateTime, string.Empty);
        }

        /// <summary>
        /// 대상 DateTime(targetDateTime)의 DateTime 속성을 판정하는 IDateTimeConstraint 을 생성 및 반환한다.
        /// </summary>
        public IDateTimeConstraint That(DateTime aTargetDateTime, string aTargetName)
        {
            if (this.IsRequestedNullConstraint)
            {
                return NullDateTimeConstraint.Instance;
            }
            IDateTimeConstraint aConstraint = new DateTimeConstraint(aTargetDateTime, aTargetName);
            aConstraint.Failed += this.FailedEventHandler;
            return aConstraint;
        }

        /// <summary>
        /// 대상 Size(targetSize)의 값을 판정하는 ISizeConstraint 을 생성 및 반환한다.
        /// </summary>
        public ISizeConstraint That(Size aTargetSize)
        {
            return this.That(aTargetSize, string.Empty);
        }

        /// <summary>
        /// 대상 Size(targetSize)의 값을 판정하는 ISizeConstraint 을 생성 및 반환한다.
        /// </summary>
        public ISizeConstraint That(Size aTargetSize, string aTargetName)
        {
            if (this.IsRequestedNullConstraint)
            {
                return NullSizeConstraint.Instance;
            }
            ISizeConstraint aConstraint = new SizeConstraint(aTargetSize, aTargetName);
            aConstraint.Failed += this.FailedEventHandler;
            return aConstraint;
        }

        /// <summary>
        /// 대상 SizeF(targetSize)의 값을 판정하는 ISizeConstraint 을 생성 및 반환한다.
        /// </summary>
        public ISizeConstraint That(SizeF aTargetSize)
        {
            return this.That(aTargetSize, string.Empty);
        }

        /// <summary>
        /// 대상 SizeF(targetSize)의 값을 판정하는 ISizeConstraint 을 생성 및 반환한다.
        /// </summary>
        public ISizeConstraint That(SizeF aTargetSize, string aTargetName)
        {
            if (this.IsRequestedNullConstraint)
            {
                return NullSizeConstraint.Instance;
            }
            ISizeConstraint aConstraint = new SizeConstraint(aTargetSize, aTargetName);
            aConstraint.Failed += this.FailedEventHandler;
            return aConstraint;
        }

        /// <summary>
        /// 대상 Point(targetPoint)의 값을 판정하는 IPointConstraint 을 생성 및 반환한다.
        /// </summary>
        public IPointConstraint That(Point aTargetPoint)
        {
            return this.That(aTargetPoint, string.Empty);
        }

        /// <summary>
        /// 대상 Point(targetPoint)의 값을 판정하는 IPointConstraint 을 생성 및 반환한다.
        /// </summary>
        public IPointConstraint That(Point aTargetPoint, string aTargetName)
        {
            if (this.IsRequestedNullConstraint)
            {
                return NullPointConstraint.Instance;
            }
            IPointConstraint aConstraint = new PointConstraint(aTargetPoint, aTargetName);
            aConstraint.Failed += this.FailedEventHandler;
            return aConstraint;
        }

        /// <summary>
        /// 대상 Point(targetPointF)의 값을 판정하는 IPointConstraint 을 생성 및 반환한다.
        /// </summary>
        public IPointConstraint That(PointF aTargetPointF)
        {
            return this.That(aTargetPointF, string.Empty);
        }

        /// <summary>
        /// 대상 Point(targetPointF)의 값을 판정하는 IPointConstraint 을 생성 및 반환한다.
        /// </summary>
        public IPointConstraint That(PointF aTargetPoint, string aTargetName)
        {
            if (this.IsRequestedNullConstraint)
            {
                return NullPointConstraint.Instance;
            }
            IPointConstraint aConstraint = new PointConstraint(aTargetPoint, aTargetName);
            aConstraint.Failed += this.FailedEventHandler;
            return aConstraint;
        }

        /// <summary>
        /// 대상 Rectangle(targetRectangle)의 값을 판정하는 IRectangleConstraint 을 생성 및 반환한다.
        /// </summary>
        public IRectangleConstraint That(Rectangle aTargetRectangle)
        {
            return this.That(aTargetRectangle, string.Empty);
        }

        /// <summary>
        /// 대상 Rectangle(targetRectangle)의 값을 판정하는 IRectangleConstraint 을 생성 및 반환한다.
        /// </summary>
        public IRectangleConstraint That(Rectangle aTargetRectangle, string aTargetName)
        {
            if (this.IsRequestedNullConstraint)
            {
                return NullRectangleConstraint.Instance;
            }
            IRectangleConstraint aConstraint = new RectangleConstraint(aTargetRectangle, aTargetName);
            aConstraint.Failed += this.FailedEventHandler;
            return aConstraint;
        }

        /// <summary>
        /// 대상 RectangleF(targetRectangleF)의 값을 판정하는 IRectangleConstraint 을 생성 및 반환한다.
        /// </summary>
        public IRectangleConstraint That(RectangleF aTargetRectangleF)
        {
            return this.That(aTargetRectangleF, string.Empty);
        }

        /// <summary>
        /// 대상 RectangleF(targetRectangleF)의 값을 판정하는 IRectangleConstraint 을 생성 및 반환한다.
        /// </summary>
        public IRectangleConstraint That(RectangleF aTargetRectangleF, string aTargetName)
        {
            if (this.IsRequestedNullConstraint)
            {
                return NullRectangleConstraint.Instance;
            }
            IRectangleConstraint aConstraint = new RectangleConstraint(aTargetRectangleF, aTargetName);
            aConstraint.Failed += this.FailedEventHandler;
            return aConstraint;
        }

        /// <summary>
        /// 대상 Type(targetType)의 값을 판정하는 ITypeConstraint 을 생성 및 반환한다.
        /// </summary>
        public ITypeConstraint That(Type aTargetType)
        {
            return this.That(aTargetType, string.Empty);
        }

        /// <summary>
        /// 대상 Type(targetType)의 값을 판정하는 ITypeConstraint 을 생성 및 반환한다.
        /// </summary>
        public ITypeConstraint That(Type aTargetType, string aTargetName)
        {
            if (this.IsRequestedNullConstraint)
            {
                return NullTypeConstraint.Instance;
            }
            ITypeConstraint aConstraint = new TypeConstraint(aTargetType, aTargetName);
            aConstraint.Failed += this.FailedEventHandler;
            return aConstraint;
        }

        /// <summary>
        /// 대상 Array(targetArray)의 값을 판정하는 IArrayConstraint 을 생성 및 반환한다.
        /// </summary>
        public IArrayConstraint That(Array aTargetArray)
        {
            return this.That(aTargetArray, string.Empty);
        }

        /// <summary>
        /// 대상 Array(targetArray)의 값을 판정하는 IArrayConstraint 을 생성 및 반환한다.
        /// </summary>
        public IArrayConstraint That(Array aTargetArray, string aTargetName)
        {
            if (this.IsRequestedNullConstraint)
            {
                return NullArrayConstraint.Instance;
            }
            IArrayConstraint aConstraint = new ArrayConstraint(aTargetArray, aTargetName);
            aConstraint.Failed += this.FailedEventHandler;
            return aConstraint;
        }

        /// <summary>
        /// 대상 List(targetList)의 값을 판정하는 IListConstraint 을 생성 및 반환한다.
        /// </summary>
        public IListConstraint That(IList aTargetList)
        {
            return this.That(aTargetList, string.Empty);
        }

        /// <summary>
        /// 대상 List(targetList)의 값을 판정하는 IListConstraint 을 생성 및 반환한다.
        /// </summary>
        public IListConstraint That(IList aTargetList, string aTargetName)
        {
            if (this.IsRequestedNullConstraint)
            {
                return NullListConstraint.Instance;
            }
            IListConstraint aConstraint = new ListConstraint(aTargetList, aTargetName);
            aConstraint.Failed += this.FailedEventHandler;
            return aConstraint;
        }

        /// <summary>
        /// 대상 FileSystemInfo(targetFileSystemInfo)의 값을 판정하는 IFileSystemInfoConstraint 을 생성 및 반환한다.
        /// </summary>
        public IFileSystemInfoConstraint That(FileSystemInfo aTargetFileSystemInfo)
        {
            return this.That(aTargetFileSystemInfo, string.Empty);
        }

        /// <summary>
        /// 대상 FileSystemInfo(targetFileSystemInfo)의 값을 판정하는 IFileSystemInfoConstraint 을 생성 및 반환한다.
        /// </summary>
        public IFileSystemInfoConstraint That(FileSystemInfo aTargetFileSystemInfo, string aTargetName)
        {
            if (this.IsRequestedNullConstraint)
            {
                return NullFileSystemInfoConstraint.Instance;
            }
            IFileSystemInfoConstraint aConstraint = new FileSystemInfoConstraint(aTargetFileSystemInfo, aTargetName);
            aConstraint.Failed += this.FailedEventHandler;
            return aConstraint;
        }

        /// <summary>
        /// 대상 Color(targetColor)의 값을 판정하는 IColorConstraint 을 생성 및 반환한다.
        /// </summary>
        public IColorConstraint That(Color aTargetColor)
        {
            return this.That(aTargetColor, string.Empty);
        }

        /// <summary>
        /// 대상 Color(targetColor)의 값을 판정하는 IColorConstraint 을 생성 및 반환한다.
        /// </summary>
        public IColorConstraint That(Color aTargetColor, string aTargetName)
        {
            if (this.IsRequestedNullConstraint)
            {
                return NullColorConstraint.Instance;
            }
            IColorConstraint aConstraint = new ColorConstraint(aTargetColor, aTargetName);
            aConstraint.Failed += this.FailedEventHandler;
            return aConstraint;
        }

        /// <summary>
        /// 대상 Bitmap(targetBitmap)의 값을 판정하는 IBitmapConstraint 을 생성 및 반환한다.
        /// </summary>
        public IBitmapConstraint That(Bitmap aTargetBitmap)
        {
            return this.That(aTargetBitmap, string.Empty);
        }

        /// <summary>
        /// 대상 Bitmap(targetBitmap)의 값을 판정하는 IBitmapConstraint 을 생성 및 반환한다.
        /// </summary>
        public IBitmapConstraint That(Bitmap aTargetBitmap, string aTargetName)
        {
            if (this.IsRequestedNullConstraint)
            {
                return NullBitmapConstraint.Instance;
            }
            IBitmapConstraint aConstraint = new BitmapConstraint(aTargetBitmap, aTargetName);
            aConstraint.Failed += this.FailedEventHandler;
            return aConstraint;
        }

        /// <summary>
        /// 대상 MemberInfo(targetMemberInfo)의 값을 판정하는 IMemberInfoConstraint 을 생성 및 반환한다.
        /// </summary>
        public IMemberInfoConstraint That(MemberInfo aTargetMemberInfo)
        {
            return this.That(aTargetMemberInfo, string.Empty);
        }

        /// <summary>
        /// 대상 MemberInfo(targetMemberInfo)의 값을 판정하는 IMemberInfoConstraint 을 생성 및 반환한다.
        /// </summary>
        public IMemberInfoConstraint That(MemberInfo aTargetMemberInfo, string aTargetName)
        {
            if (this.IsRequestedNullConstraint)
            {
                return NullMemberInfoConstraint.Instance;
            }
            IMemberInfoConstraint aConstraint = new MemberInfoConstraint(aTargetMemberInfo, aTargetName);
            aConstraint.Failed += this.FailedEventHandler;
            return aConstraint;
        }

        /// <summary>
        /// 대상 List(targetGenericListObject)의 값을 판정하는 IListConstraint 을 생성 및 반환한다.
        /// </summary>
        public IListConstraint ThatList(object aTargetGenericListObject)
        {
            return this.ThatList(aTargetGenericListObject, string.Empty);
        }

        /// <summary>
        /// 대상 List(targetGenericListObject)의 값을 판정하는 IListConstraint 을 생성 및 반환한다.
        /// </summary>
        public IListConstraint ThatList(object aTargetGenericListObject, string aTargetName)
        {
            if (this.IsRequestedNullConstraint)
            {
                return NullListConstraint.Instance;
            }
            // Takes a plain object so a generic list that does not implement IList can still be
            // judged; ListConstraint receives it unchanged.
            IListConstraint aConstraint = new ListConstraint(aTargetGenericListObject, aTargetName);
            aConstraint.Failed += this.FailedEventHandler;
            return aConstraint;
        }

        /// <summary>
        /// 대상 EnvironmentInfo의 값을 판정하는 IEnvironmentInfoConstraint 을 생성 및 반환한다.
        /// </summary>
        public IEnvironmentInfoConstraint ThatEnvironment()
        {
            // The environment check has no target value, so there is no name overload and failure
            // messages carry no target name.
            if (this.IsRequestedNullConstraint)
            {
                return NullEnvironmentInfoConstraint.Instance;
            }
            IEnvironmentInfoConstraint aConstraint = new EnvironmentInfoConstraint();
            aConstraint.Failed += this.FailedEventHandler;
            return aConstraint;
        }

        #endregion

        #region CreateForXXXConstraint factory methods

        /// <summary>
        /// Assertion provider: failures raise AssertionFailedException, and only while the active
        /// Visual Studio configuration is Debug.
        /// </summary>
        internal static ConstraintProvider CreateForAssertionConstraints()
        {
            return new ConstraintProvider(true,
                                          (source, e) =>
                                          { throw new AssertionFailedException(e.Message); });
        }

        /// <summary>
        /// Assertion provider for arguments: as above, but failures raise ArgumentException naming
        /// the target as the parameter.
        /// </summary>
        internal static ConstraintProvider CreateForArgumentsAssertionConstraints()
        {
            return new ConstraintProvider(true,
                                          (source, e) =>
                                          { throw new ArgumentException(e.Message, e.TargetName); });
        }

        /// <summary>
        /// Not an assertion provider, so its checks always run; failures raise
        /// InvalidOperationException.
        /// </summary>
        internal static ConstraintProvider CreateForEnvironmentConstraints()
        {
            return new ConstraintProvider(false,
                                          (source, e) => { throw new InvalidOperationException(e.Message); });
        }

        /// <summary>
        /// Not an assertion provider, so argument checks always run whatever the configuration;
        /// failures raise ArgumentException.
        /// </summary>
        internal static ConstraintProvider CreateForArgumentConstraints()
        {
            return new ConstraintProvider(false,
                                          (source, e) =>
                                          { throw new ArgumentException(e.Message, e.TargetName); });
        }

        #endregion
    }
}
