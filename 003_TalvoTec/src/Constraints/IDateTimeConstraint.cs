using System;

namespace TalvoTec.Constraints
{
    /// <summary>
    /// Judges one target date and time.
    /// </summary>
    public interface IDateTimeConstraint : IObjectConstraint
    {
        #region Properties

        /// <summary>
        /// Gets a constraint on the year.
        /// </summary>
        INumberConstraint Year { get; }

        /// <summary>
        /// Gets a constraint on the month.
        /// </summary>
        INumberConstraint Month { get; }

        /// <summary>
        /// Gets a constraint on the day.
        /// </summary>
        INumberConstraint Day { get; }

        /// <summary>
        /// Gets a constraint on the hour.
        /// </summary>
        INumberConstraint Hour { get; }

        /// <summary>
        /// Gets a constraint on the minute.
        /// </summary>
        INumberConstraint Minute { get; }

        /// <summary>
        /// Gets a constraint on the second.
        /// </summary>
        INumberConstraint Second { get; }

        /// <summary>
        /// Gets a constraint on the millisecond.
        /// </summary>
        INumberConstraint Millisecond { get; }
        #endregion

        #region Methods

        /// <summary>
        /// Expects that the target is the expected date and time.
        /// </summary>
        void Is(DateTime anExpectedDateTime);

        /// <summary>
        /// Expects that the target is not the prohibited date and time.
        /// </summary>
        void IsNot(DateTime aProhibitedDateTime);

        /// <summary>
        /// Expects that the target is before the given date and time.
        /// </summary>
        void IsFront(DateTime aDateTime);

        /// <summary>
        /// Expects that the target is after the given date and time.
        /// </summary>
        void IsBack(DateTime aDateTime);

        /// <summary>
        /// Expects that the target is during the given period.
        /// </summary>
        void IsDuring(DateTime aStartDateTime, DateTime anEndDateTime);

        /// <summary>
        /// Expects that the target is in the given period.
        /// </summary>
        void IsInThe(DateTime aStartDateTime, DateTime anEndDateTime);
        #endregion
    }
}
