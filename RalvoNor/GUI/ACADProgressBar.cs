using SolriNia.Interfaces;
using Autodesk.AutoCAD.Runtime;

namespace RalvoNor.GUI
{
    /// <summary>
    /// Handles progress bar implementation
    /// Isn't tied to View to allow processing via split threads
    /// </summary>
    class ACADProgressBar : IProgressBar
    {
        #region Private Properties
        /// <summary>
        /// Null when no run is active, which turns Progress and Stop into no-ops.
        /// </summary>
        private ProgressMeter _progressMeter;
        #endregion Private Properties

        #region Constructors
        public ACADProgressBar()
        { }
        #endregion Constructors

        #region Methods

        #region Public Methods

        /// <summary>
        /// Initiates the progress bar
        /// </summary>
        /// <param name="displayMessage">message to be shown in console</param>
        /// <param name="steps">amount of steps to process</param>
        public void Start(string displayMessage, int steps)
        {
            // A second Start reuses the running meter and only resets the limit and the message.
            if (_progressMeter == null)
            {
                _progressMeter = new ProgressMeter();
            }

            _progressMeter.SetLimit(steps);
            _progressMeter.Start(displayMessage);

            // Pumps pending window messages so the status bar repaints while the caller blocks the
            // UI thread.
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Stops the progress bar
        /// </summary>
        public void Stop()
        {
            if (_progressMeter == null)
            {
                return;
            }

            _progressMeter.Stop();
            // Dropping the meter makes later Progress calls do nothing until Start is called
            // again.
            _progressMeter = null;
        }

        /// <summary>
        /// Progress the bar by a fixed amount of steps
        /// </summary>
        /// <param name="steps">steps to progress</param>
        public void Progress(uint steps)
        {
            if (_progressMeter == null)
            {
                return;
            }

            // The meter only advances one step at a time, so n steps take n calls, and 0 only
            // pumps messages.
            for (uint i = 0; i < steps; i++)
            {
                _progressMeter.MeterProgress();
            }

            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Progress the bar by a single step
        /// </summary>
        public void Progress()
        {
            if (_progressMeter == null)
            {
                return;
            }

            _progressMeter.MeterProgress();
            System.Windows.Forms.Application.DoEvents();
        }

        #endregion Public Methods

        #endregion Methods
    }
}
