/*
 * Wraps AutoCAD's ProgressMeter behind IProgressBar: Start creates the meter and Stop discards it,
 * so Progress calls outside a Start/Stop pair do nothing. Each call ends with DoEvents so the
 * window can repaint during long work.
 */
using System;
using SolriNia.Interfaces;
using Autodesk.AutoCAD.Runtime;
using Cpl;

namespace RalvoNor.GUI
{
    class ACADProgressBar : IProgressBar
    {
        ProgressMeter _progressMeter;

        public ACADProgressBar()
        {

        }

        public void Start(String displayMessage, int steps)
        {
            if (_progressMeter == null)
                _progressMeter = new ProgressMeter();
            _progressMeter.SetLimit(steps);
            _progressMeter.Start(displayMessage);
            System.Windows.Forms.Application.DoEvents();
        }
        public void Stop()
        {
            if (_progressMeter == null)
                return;
            _progressMeter.Stop();
            _progressMeter = null;
        }
        public void Progress(uint steps)
        {
            if (_progressMeter == null)
                return;
            // Advances one tick per step; with steps 0 it only pumps messages.
            for (uint i = 0; i < steps; i++)
            {
                _progressMeter.MeterProgress();
            }
            System.Windows.Forms.Application.DoEvents();
        }
        public void Progress()
        {
            if (_progressMeter == null)
                return;

            _progressMeter.MeterProgress();
            System.Windows.Forms.Application.DoEvents();
        }
    }
}
