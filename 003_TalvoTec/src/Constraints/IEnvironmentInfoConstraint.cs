using System;
using TalvoTec.Judgements;

namespace TalvoTec.Constraints
{
    /// <summary>
    /// Judges the environment the program runs in.
    /// </summary>
    public interface IEnvironmentInfoConstraint
    {
        #region Properties

        /// <summary>
        /// Gets a constraint on the name of the active configuration.
        /// </summary>
        IStringConstraint ActiveConfigurationName { get; }
        #endregion

        #region Methods

        /// <summary>
        /// Expects that the program runs under a debugger.
        /// </summary>
        void IsDebugging();
        #endregion

        #region Events

        /// <summary>
        /// Occurs after a judgement failed.
        /// </summary>
        event EventHandler<JudgementFailedEventArgs> Failed;
        #endregion
    }
}
