namespace TalvoTec.Constraints
{
    /// <summary>
    /// Judges one target number.
    /// </summary>
    public interface INumberConstraint : IObjectConstraint
    {
        #region Sign

        /// <summary>
        /// Expects that the number is an integer.
        /// </summary>
        void IsInteger();

        /// <summary>
        /// Expects that the number is not an integer.
        /// </summary>
        void IsNotInteger();

        /// <summary>
        /// Expects that the number is negative.
        /// </summary>
        void IsNegative();

        /// <summary>
        /// Expects that the number is not negative.
        /// </summary>
        void IsNotNegative();

        /// <summary>
        /// Expects that the number is positive.
        /// </summary>
        void IsPositive();

        /// <summary>
        /// Expects that the number is not positive.
        /// </summary>
        void IsNotPositive();
        #endregion

        #region Equality

        /// <summary>
        /// Expects that the number is the expected number.
        /// </summary>
        void Is(byte anExpectedNumber);

        /// <summary>
        /// Expects that the number is the expected number.
        /// </summary>
        void Is(sbyte anExpectedNumber);

        /// <summary>
        /// Expects that the number is the expected number.
        /// </summary>
        void Is(short anExpectedNumber);

        /// <summary>
        /// Expects that the number is the expected number.
        /// </summary>
        void Is(int anExpectedNumber);

        /// <summary>
        /// Expects that the number is the expected number.
        /// </summary>
        void Is(long anExpectedNumber);

        /// <summary>
        /// Expects that the number is the expected number.
        /// </summary>
        void Is(ushort anExpectedNumber);

        /// <summary>
        /// Expects that the number is the expected number.
        /// </summary>
        void Is(uint anExpectedNumber);

        /// <summary>
        /// Expects that the number is the expected number.
        /// </summary>
        void Is(ulong anExpectedNumber);

        /// <summary>
        /// Expects that the number is the expected number.
        /// </summary>
        void Is(float anExpectedNumber);

        /// <summary>
        /// Expects that the number is the expected number.
        /// </summary>
        void Is(double anExpectedNumber);

        /// <summary>
        /// Expects that the number is the expected number.
        /// </summary>
        void Is(decimal anExpectedNumber);

        /// <summary>
        /// Expects that the number is not the given number.
        /// </summary>
        void IsNot(byte anExpectedNumber);

        /// <summary>
        /// Expects that the number is not the given number.
        /// </summary>
        void IsNot(sbyte anExpectedNumber);

        /// <summary>
        /// Expects that the number is not the given number.
        /// </summary>
        void IsNot(short anExpectedNumber);

        /// <summary>
        /// Expects that the number is not the given number.
        /// </summary>
        void IsNot(int anExpectedNumber);

        /// <summary>
        /// Expects that the number is not the given number.
        /// </summary>
        void IsNot(long anExpectedNumber);

        /// <summary>
        /// Expects that the number is not the given number.
        /// </summary>
        void IsNot(ushort anExpectedNumber);

        /// <summary>
        /// Expects that the number is not the given number.
        /// </summary>
        void IsNot(uint anExpectedNumber);

        /// <summary>
        /// Expects that the number is not the given number.
        /// </summary>
        void IsNot(ulong anExpectedNumber);

        /// <summary>
        /// Expects that the number is not the given number.
        /// </summary>
        void IsNot(float anExpectedNumber);

        /// <summary>
        /// Expects that the number is not the given number.
        /// </summary>
        void IsNot(double anExpectedNumber);

        /// <summary>
        /// Expects that the number is not the given number.
        /// </summary>
        void IsNot(decimal anExpectedNumber);

        /// <summary>
        /// Expects that the number is zero.
        /// </summary>
        void IsZero();

        /// <summary>
        /// Expects that the number is one.
        /// </summary>
        void IsOne();

        /// <summary>
        /// Expects that the number is two.
        /// </summary>
        void IsTwo();

        /// <summary>
        /// Expects that the number is three.
        /// </summary>
        void IsThree();

        /// <summary>
        /// Expects that the number is even.
        /// </summary>
        void IsEven();

        /// <summary>
        /// Expects that the number is odd.
        /// </summary>
        void IsOdd();

        /// <summary>
        /// Expects that the number is not zero.
        /// </summary>
        void IsNotZero();

        /// <summary>
        /// Expects that the number is not one.
        /// </summary>
        void IsNotOne();

        /// <summary>
        /// Expects that the number is not two.
        /// </summary>
        void IsNotTwo();

        /// <summary>
        /// Expects that the number is not three.
        /// </summary>
        void IsNotThree();

        /// <summary>
        /// Expects that the number is not even.
        /// </summary>
        void IsNotEven();

        /// <summary>
        /// Expects that the number is not odd.
        /// </summary>
        void IsNotOdd();
        #endregion

        #region Comparison

        /// <summary>
        /// Expects that the number is greater than the given number.
        /// </summary>
        void IsGreaterThan(byte aNumber);

        /// <summary>
        /// Expects that the number is greater than the given number.
        /// </summary>
        void IsGreaterThan(sbyte aNumber);

        /// <summary>
        /// Expects that the number is greater than the given number.
        /// </summary>
        void IsGreaterThan(short aNumber);

        /// <summary>
        /// Expects that the number is greater than the given number.
        /// </summary>
        void IsGreaterThan(int aNumber);

        /// <summary>
        /// Expects that the number is greater than the given number.
        /// </summary>
        void IsGreaterThan(long aNumber);

        /// <summary>
        /// Expects that the number is greater than the given number.
        /// </summary>
        void IsGreaterThan(ushort aNumber);

        /// <summary>
        /// Expects that the number is greater than the given number.
        /// </summary>
        void IsGreaterThan(uint aNumber);

        /// <summary>
        /// Expects that the number is greater than the given number.
        /// </summary>
        void IsGreaterThan(ulong aNumber);

        /// <summary>
        /// Expects that the number is greater than the given number.
        /// </summary>
        void IsGreaterThan(float aNumber);

        /// <summary>
        /// Expects that the number is greater than the given number.
        /// </summary>
        void IsGreaterThan(double aNumber);

        /// <summary>
        /// Expects that the number is greater than the given number.
        /// </summary>
        void IsGreaterThan(decimal aNumber);

        /// <summary>
        /// Expects that the number is greater than or equal to the given number.
        /// </summary>
        void IsGreaterThanOrEqualTo(byte aNumber);

        /// <summary>
        /// Expects that the number is greater than or equal to the given number.
        /// </summary>
        void IsGreaterThanOrEqualTo(sbyte aNumber);

        /// <summary>
        /// Expects that the number is greater than or equal to the given number.
        /// </summary>
        void IsGreaterThanOrEqualTo(short aNumber);

        /// <summary>
        /// Expects that the number is greater than or equal to the given number.
        /// </summary>
        void IsGreaterThanOrEqualTo(int aNumber);

        /// <summary>
        /// Expects that the number is greater than or equal to the given number.
        /// </summary>
        void IsGreaterThanOrEqualTo(long aNumber);

        /// <summary>
        /// Expects that the number is greater than or equal to the given number.
        /// </summary>
        void IsGreaterThanOrEqualTo(ushort aNumber);

        /// <summary>
        /// Expects that the number is greater than or equal to the given number.
        /// </summary>
        void IsGreaterThanOrEqualTo(uint aNumber);

        /// <summary>
        /// Expects that the number is greater than or equal to the given number.
        /// </summary>
        void IsGreaterThanOrEqualTo(ulong aNumber);

        /// <summary>
        /// Expects that the number is greater than or equal to the given number.
        /// </summary>
        void IsGreaterThanOrEqualTo(float aNumber);

        /// <summary>
        /// Expects that the number is greater than or equal to the given number.
        /// </summary>
        void IsGreaterThanOrEqualTo(double aNumber);

        /// <summary>
        /// Expects that the number is greater than or equal to the given number.
        /// </summary>
        void IsGreaterThanOrEqualTo(decimal aNumber);

        /// <summary>
        /// Expects that the number is less than the given number.
        /// </summary>
        void IsLessThan(byte aNumber);

        /// <summary>
        /// Expects that the number is less than the given number.
        /// </summary>
        void IsLessThan(sbyte aNumber);

        /// <summary>
        /// Expects that the number is less than the given number.
        /// </summary>
        void IsLessThan(short aNumber);

        /// <summary>
        /// Expects that the number is less than the given number.
        /// </summary>
        void IsLessThan(int aNumber);

        /// <summary>
        /// Expects that the number is less than the given number.
        /// </summary>
        void IsLessThan(long aNumber);

        /// <summary>
        /// Expects that the number is less than the given number.
        /// </summary>
        void IsLessThan(ushort aNumber);

        /// <summary>
        /// Expects that the number is less than the given number.
        /// </summary>
        void IsLessThan(uint aNumber);

        /// <summary>
        /// Expects that the number is less than the given number.
        /// </summary>
        void IsLessThan(ulong aNumber);

        /// <summary>
        /// Expects that the number is less than the given number.
        /// </summary>
        void IsLessThan(float aNumber);

        /// <summary>
        /// Expects that the number is less than the given number.
        /// </summary>
        void IsLessThan(double aNumber);

        /// <summary>
        /// Expects that the number is less than the given number.
        /// </summary>
        void IsLessThan(decimal aNumber);

        /// <summary>
        /// Expects that the number is less than or equal to the given number.
        /// </summary>
        void IsLessThanOrEqualTo(byte aNumber);

        /// <summary>
        /// Expects that the number is less than or equal to the given number.
        /// </summary>
        void IsLessThanOrEqualTo(sbyte aNumber);

        /// <summary>
        /// Expects that the number is less than or equal to the given number.
        /// </summary>
        void IsLessThanOrEqualTo(short aNumber);

        /// <summary>
        /// Expects that the number is less than or equal to the given number.
        /// </summary>
        void IsLessThanOrEqualTo(int aNumber);

        /// <summary>
        /// Expects that the number is less than or equal to the given number.
        /// </summary>
        void IsLessThanOrEqualTo(long aNumber);

        /// <summary>
        /// Expects that the number is less than or equal to the given number.
        /// </summary>
        void IsLessThanOrEqualTo(ushort aNumber);

        /// <summary>
        /// Expects that the number is less than or equal to the given number.
        /// </summary>
        void IsLessThanOrEqualTo(uint aNumber);

        /// <summary>
        /// Expects that the number is less than or equal to the given number.
        /// </summary>
        void IsLessThanOrEqualTo(ulong aNumber);

        /// <summary>
        /// Expects that the number is less than or equal to the given number.
        /// </summary>
        void IsLessThanOrEqualTo(float aNumber);

        /// <summary>
        /// Expects that the number is less than or equal to the given number.
        /// </summary>
        void IsLessThanOrEqualTo(double aNumber);

        /// <summary>
        /// Expects that the number is less than or equal to the given number.
        /// </summary>
        void IsLessThanOrEqualTo(decimal aNumber);

        /// <summary>
        /// Expects that the number is greater than or equal to zero.
        /// </summary>
        void IsGreaterThanOrEqualToZero();

        /// <summary>
        /// Expects that the number is greater than minus.
        /// </summary>
        void IsGreaterThanMinus();

        /// <summary>
        /// Expects that the number is greater than zero.
        /// </summary>
        void IsGreaterThanZero();
        #endregion

        #region Range

        /// <summary>
        /// Expects that the number is in the given range.
        /// </summary>
        void IsInThe(byte aStartNumber, byte anEndNumber);

        /// <summary>
        /// Expects that the number is in the given range.
        /// </summary>
        void IsInThe(sbyte aStartNumber, sbyte anEndNumber);

        /// <summary>
        /// Expects that the number is in the given range.
        /// </summary>
        void IsInThe(short aStartNumber, short anEndNumber);

        /// <summary>
        /// Expects that the number is in the given range.
        /// </summary>
        void IsInThe(int aStartNumber, int anEndNumber);

        /// <summary>
        /// Expects that the number is in the given range.
        /// </summary>
        void IsInThe(long aStartNumber, long anEndNumber);

        /// <summary>
        /// Expects that the number is in the given range.
        /// </summary>
        void IsInThe(ushort aStartNumber, ushort anEndNumber);

        /// <summary>
        /// Expects that the number is in the given range.
        /// </summary>
        void IsInThe(uint aStartNumber, uint anEndNumber);

        /// <summary>
        /// Expects that the number is in the given range.
        /// </summary>
        void IsInThe(ulong aStartNumber, ulong anEndNumber);

        /// <summary>
        /// Expects that the number is in the given range.
        /// </summary>
        void IsInThe(float aStartNumber, float anEndNumber);

        /// <summary>
        /// Expects that the number is in the given range.
        /// </summary>
        void IsInThe(double aStartNumber, double anEndNumber);

        /// <summary>
        /// Expects that the number is in the given range.
        /// </summary>
        void IsInThe(decimal aStartNumber, decimal anEndNumber);

        /// <summary>
        /// Expects that the number is out of the given range.
        /// </summary>
        void IsNotInThe(byte aStartNumber, byte anEndNumber);

        /// <summary>
        /// Expects that the number is out of the given range.
        /// </summary>
        void IsNotInThe(sbyte aStartNumber, sbyte anEndNumber);

        /// <summary>
        /// Expects that the number is out of the given range.
        /// </summary>
        void IsNotInThe(short aStartNumber, short anEndNumber);

        /// <summary>
        /// Expects that the number is out of the given range.
        /// </summary>
        void IsNotInThe(int aStartNumber, int anEndNumber);

        /// <summary>
        /// Expects that the number is out of the given range.
        /// </summary>
        void IsNotInThe(long aStartNumber, long anEndNumber);

        /// <summary>
        /// Expects that the number is out of the given range.
        /// </summary>
        void IsNotInThe(ushort aStartNumber, ushort anEndNumber);

        /// <summary>
        /// Expects that the number is out of the given range.
        /// </summary>
        void IsNotInThe(uint aStartNumber, uint anEndNumber);

        /// <summary>
        /// Expects that the number is out of the given range.
        /// </summary>
        void IsNotInThe(ulong aStartNumber, ulong anEndNumber);

        /// <summary>
        /// Expects that the number is out of the given range.
        /// </summary>
        void IsNotInThe(float aStartNumber, float anEndNumber);

        /// <summary>
        /// Expects that the number is out of the given range.
        /// </summary>
        void IsNotInThe(double aStartNumber, double anEndNumber);

        /// <summary>
        /// Expects that the number is out of the given range.
        /// </summary>
        void IsNotInThe(decimal aStartNumber, decimal anEndNumber);
        #endregion
    }
}
