/*
 * Exposes checks on the running environment as a constraint that manages its own Failed event
 * rather than inheriting one. A judge built in the constructor supplies the facts; IsDebugging
 * raises Failed when the judge reports no debugging, and ActiveConfigurationName returns a
 * StringConstraint whose Failed events are re-raised from this object. Handlers live in a lazily
 * created EventHandlerList under the key "Failed".
 */
using System;
using TalvoTec.Judgements;
using System.ComponentModel;

namespace TalvoTec.Constraints {
    internal class EnvironmentInfoConstraint : IEnvironmentInfoConstraint {
        private EventHandlerList _eventHandlers;

        private readonly EnvironmentInfoJudge _environmentInfoJudge;

        // -------------------------
        // Public
        // -------------------------

        public EnvironmentInfoConstraint() {
            _environmentInfoJudge = new EnvironmentInfoJudge();
        }

        /// <summary>
        /// ActiveConfigurationName
        /// </summary>
        public IStringConstraint ActiveConfigurationName {
            get {
                StringConstraint lConstraint = new StringConstraint(InfoJudge.ActiveCofigurationName);
                BindFailedEvent(lConstraint);

                return lConstraint;
            }
        }

        public void IsDebugging() {
            if (!InfoJudge.IsDebugging) {
                OnFailed();
            }
        }

        // ---- ---- ---- ---- ---- ----

        protected EventHandlerList EventHandlers {
            // Created on first use, so an instance that never gets a handler never allocates the
            // list.
            get {
                if (_eventHandlers == null) {
                    _eventHandlers = new EventHandlerList();
                }

                return _eventHandlers;
            }
        }
        /// <summary>
        /// EnvironmentInfoJudge
        /// </summary>
        protected EnvironmentInfoJudge InfoJudge {
            get {
                return _environmentInfoJudge;
            }
        }

        protected void BindFailedEvent(ObjectConstraint aConstraint) {
            // The child's event args are passed through unchanged, but the sender seen by handlers
            // becomes this object instead of the child.
            aConstraint.Failed += delegate(object sender, JudgementFailedEventArgs e) {
                OnFailed(e);
            };
        }

        protected void OnFailed() {
            // The args are built from the judge's FailedInfo at the moment of failure.
            OnFailed(new JudgementFailedEventArgs(InfoJudge.FailedInfo));
        }

        protected void OnFailed(JudgementFailedEventArgs anEventArgs) {
            // The lookup yields null when no handler has been added or all have been removed, and
            // then the failure is dropped without any effect.
            EventHandler<JudgementFailedEventArgs> lHandler = (EventHandler<JudgementFailedEventArgs>)EventHandlers["Failed"];

            if (lHandler != null) {
                lHandler(this, anEventArgs);
            }
        }

        public event EventHandler<JudgementFailedEventArgs> Failed {
            add {
                EventHandlers.AddHandler("Failed", value);
            }
            remove {
                EventHandlers.RemoveHandler("Failed", value);
            }
        }
    }
}
