/*
 * Judges a System.Drawing.Color, comparing by its A, R, G and B components rather than by Color
 * equality, so a named color and an unnamed one with the same ARGB count as equal. Every check
 * reports its failure through OnFailedInfoChanged and returns false, and every check fails when
 * the judge has a null target. Component properties hand back a fresh NumberJudge bound under the
 * component's name, or a valueless one when the target is null. String overloads check the name
 * argument through Expects.ForArgument before converting it with TalvoTecColorUtility.CreateColor.
 */
using System.Drawing;
using TalvoTec.Core;
using TalvoTec.Framework;

namespace TalvoTec.Judgements
{
    public class ColorJudge : ObjectJudge
    {
        /// <summary>
        /// Unnamed form; passes string.Empty as the target name.
        /// </summary>
        public ColorJudge(Color aTargetColor) : this(aTargetColor, string.Empty) { }

        #region Instance fields

        /// <summary>
        /// Stays Color.Empty when the internal constructor runs, since only the public constructor
        /// assigns this field.
        /// </summary>
        private readonly Color _targetColor = System.Drawing.Color.Empty;

        #endregion

        public ColorJudge(Color aTargetColor, string aTargetName) : base(aTargetColor, aTargetName)
        {
            _targetColor = aTargetColor;
        }

        /// <summary>
        /// Only constructor that gives the base a null target; the public ones box a Color struct,
        /// which is never null.
        /// </summary>
        internal ColorJudge(string aTargetName) : base(null, aTargetName) { }

        #region properties

        public NumberJudge A
        {
            get
            {
                NumberJudge numberJudge = null;

                // A null target gets a NumberJudge without a value instead of reading the field's
                // Color.Empty components.
                if (IsNull)
                {
                    numberJudge = new NumberJudge(TargetName);
                }
                else
                {
                    numberJudge = new NumberJudge(this.TargetColor.A, TargetName);
                }

                BindFailedInfoChangedEvent(numberJudge, "A");
                return numberJudge;
            }
        }

        public NumberJudge R
        {
            get
            {
                NumberJudge numberJudge = null;

                if (IsNull)
                {
                    numberJudge = new NumberJudge(TargetName);
                }
                else
                {
                    numberJudge = new NumberJudge(this.TargetColor.R, TargetName);
                }

                BindFailedInfoChangedEvent(numberJudge, "R");
                return numberJudge;
            }
        }

        public NumberJudge B
        {
            get
            {
                NumberJudge numberJudge = null;

                if (IsNull)
                {
                    numberJudge = new NumberJudge(TargetName);
                }
                else
                {
                    numberJudge = new NumberJudge(this.TargetColor.B, TargetName);
                }

                BindFailedInfoChangedEvent(numberJudge, "B");
                return numberJudge;
            }
        }

        public NumberJudge G
        {
            get
            {
                NumberJudge numberJudge = null;

                if (IsNull)
                {
                    numberJudge = new NumberJudge(TargetName);
                }
                else
                {
                    numberJudge = new NumberJudge(this.TargetColor.G, TargetName);
                }

                BindFailedInfoChangedEvent(numberJudge, "G");
                return numberJudge;
            }
        }

        public NumberJudge Argb
        {
            get
            {
                NumberJudge numberJudge = null;
                if (IsNull)
                {
                    numberJudge = new NumberJudge(TargetName);
                }
                else
                {
                    // ToArgb packs the four bytes into one int, alpha highest: opaque red gives
                    // 0xFFFF0000, which is -65536 as an int.
                    numberJudge = new NumberJudge(TargetColor.ToArgb(), TargetName);
                }

                BindFailedInfoChangedEvent(numberJudge, "ARGB");
                return numberJudge;
            }
        }

        public bool IsEmpty
        {
            get
            {
                // Color.Empty is all-zero ARGB, so Color.FromArgb(0, 0, 0, 0) also passes; when Is
                // fails it has already reported the expected color, and the "empty" report follows
                // it.
                if (IsNull || !Is(Color.Empty))
                {
                    OnFailedInfoChanged(CreateExpectedMessage("empty"));
                    return false;
                }
                return true;
            }
        }

        public bool IsTransparent
        {
            get
            {
                // Transparent is alpha 0 with R, G and B at 255, so an alpha-0 black fails this
                // check.
                if (IsNull || !Is(Color.Transparent))
                {
                    OnFailedInfoChanged(CreateExpectedMessage("transparent"));
                    return false;
                }
                return true;
            }
        }
        #endregion

        #region Protected properties

        protected Color TargetColor
        {
            get { return _targetColor; }
        }
        #endregion

        #region Methods

        public bool Is(Color anExpectedColor)
        {
            if (!IsNull)
            {
                // Component comparison: Color.FromArgb(255, 0, 0) matches Color.Red here although
                // Color.Equals would tell them apart by name.
                if (TargetColor.A == anExpectedColor.A && TargetColor.R == anExpectedColor.R && TargetColor.G == anExpectedColor.G && TargetColor.B == anExpectedColor.B)
                {
                    return true;
                }
            }

            // Reached both on a component mismatch and on a null target.
            OnFailedInfoChanged(CreateExpectedMessage(anExpectedColor));
            return false;
        }

        public bool Is(string anExpectedColorName)
        {
            // The name must pass the argument provider's check before any conversion takes place.
            Expects.ForArgument.That(anExpectedColorName, "anExpectedColorName").IsNotEmptyByTrimmed();
            return Is(TalvoTecColorUtility.CreateColor(anExpectedColorName));
        }

        public bool IsNot(Color aProhibitedColor)
        {
            // A null target fails IsNot as well as Is.
            if (!IsNull)
            {
                if (TargetColor.A != aProhibitedColor.A || TargetColor.R != aProhibitedColor.R || TargetColor.G != aProhibitedColor.G || TargetColor.B != aProhibitedColor.B)
                {
                    return true;
                }
            }

            OnFailedInfoChanged(CreateExpectedMessage("not ", aProhibitedColor));
            return false;
        }

        public bool IsNot(string aProhibitColorName)
        {
            Expects.ForArgument.That(aProhibitColorName, "aProhibitColorName").IsNotEmptyByTrimmed();
            return IsNot(TalvoTecColorUtility.CreateColor(aProhibitColorName));
        }
        #endregion
    }
}
