using System;

namespace TCS.Desk.Code.Helpers
{
    /// <summary>Raised when a form's state changes.</summary>
    public delegate void ChangedStatusEventHandler<T>(FormStateMachine<T> sender, StatusEventArgs<T> e);

    /// <summary>The data of a state change.</summary>
    public class StatusEventArgs<T> : EventArgs
    {
    }

    /// <summary>
    /// Holds the state of a form and tells it each time the state changes, so the form lays
    /// itself out in one handler.
    /// </summary>
    public class FormStateMachine<T>
    {
        #region Campi
        private T m_FormState;
        #endregion

        public event ChangedStatusEventHandler<T> StatusChanged;

        public FormStateMachine(T initialState)
        {
            m_FormState = initialState;
        }

        /// <summary>The current state; setting it raises StatusChanged.</summary>
        public T FormState
        {
            get { return m_FormState; }
            set
            {
                m_FormState = value;
                OnStatusChanged();
            }
        }

        /// <summary>Applies the current state again: StatusChanged is raised unless silent.</summary>
        public void SetFormState(bool silent)
        {
            if (!silent)
                OnStatusChanged();
        }

        private void OnStatusChanged()
        {
            ChangedStatusEventHandler<T> handler = StatusChanged;
            if (handler != null)
                handler(this, new StatusEventArgs<T>());
        }
    }
}
