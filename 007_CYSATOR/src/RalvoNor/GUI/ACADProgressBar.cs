/*
 * Adapts the AutoCAD progress meter to the IProgressBar interface. Start creates the meter on
 * demand, sets its step limit and starts it. The Progress overloads advance it. Stop ends the
 * meter and drops it, so later Progress calls do nothing until the next Start.
 */
using SolriNia.Interfaces;
using Autodesk.AutoCAD.Runtime;
using System.Windows.Forms;

namespace RalvoNor.GUI
{
    class ACADProgressBar : IProgressBar
    {
        ProgressMeter _progressMeter;

        public ACADProgressBar()
        {

        }

        public void Start(string displayMessage, int steps)
        {
            if (_progressMeter == null)
            {
                _progressMeter = new ProgressMeter();
            }

            // The limit is set before Start, so the meter starts with the right number of steps,
            // including when it is reused.
            _progressMeter.SetLimit(steps);
            _progressMeter.Start(displayMessage);
            // Pumps pending Windows Forms messages so the meter can repaint while the caller keeps
            // the UI thread busy.
            Application.DoEvents();
        }

        public void Stop()
        {
            if (_progressMeter == null)
            {
                return;
            }

            _progressMeter.Stop();
            _progressMeter = null;
        }

        public void Progress(uint steps)
        {
            if (_progressMeter == null)
            {
                return;
            }

            // Advances the meter one tick per step, so Progress(3) equals three calls to
            // Progress(); zero steps advances nothing but still pumps messages.
            for (uint i = 0; i < steps; i++)
            {
                _progressMeter.MeterProgress();
            }
            Application.DoEvents();
        }

        public void Progress()
        {
            if (_progressMeter == null)
            {
                return;
            }
            _progressMeter.MeterProgress();
            Application.DoEvents();
        }
    }
}
