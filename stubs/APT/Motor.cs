// Stand-in for the Thorlabs APT motor ActiveX control (MG17MotorLib._DMG17Motor) where there is no
// COM to create it (Mono): written from how ValteVio uses it through the AxMG17Motor wrapper
// (LensController/MRStage.cs). A device, so a plain stand-in: once started it talks to the
// controller Settings binds to its control, if any, which drives one channel (ID 0) with no travel
// limits. A move runs at the controller's speed; the position follows it, and at its end the
// control raises MoveComplete (HomeComplete for a move home, to position 0) on the thread that
// created it, as the real control raises its events on the form's thread. With bWait the call
// returns once the move has ended.
using System;
using System.Threading;
using System.Windows.Forms;
using MG17MotorLib;

namespace APT
{
    public class Motor : ControlProxy
    {
        private const int Channel = 0;

        private readonly Control host;
        private readonly _DMG17MotorEvents events;
        private readonly System.Windows.Forms.Timer moveEnd = new System.Windows.Forms.Timer();
        private Settings controller;
        private bool started, enabled, moving, homing;
        private float position, from, to, absMovePos, maxVel;
        private DateTime moveStart;
        private double moveSeconds;

        private Motor(Control host, _DMG17MotorEvents events) : base(typeof(_DMG17Motor))
        {
            this.host = host;
            this.events = events;
            moveEnd.Tick += delegate { EndMove(); };
        }

        /// <summary>
        /// The motor control of host, raising its events into events.
        /// </summary>
        public static _DMG17Motor Create(Control host, _DMG17MotorEvents events)
        {
            return (_DMG17Motor)new Motor(host, events).GetTransparentProxy();
        }

        public int StartCtrl()
        {
            controller = Settings.Find(host.Name);
            started = true;
            if (controller != null) maxVel = controller.Speed;
            return 0;
        }

        public int GetParentHWInfo(ref int plHWSerialNum, ref int plHWType)
        {
            if (!started) return Failed;
            plHWSerialNum = controller != null ? controller.Serial : 0;
            return 0;
        }

        public int GetHWCommsOK(ref bool pbCommsOK)
        {
            pbCommsOK = started && controller != null;
            return 0;
        }

        public int EnableHWChannel(int lChanID)
        {
            if (!Connected(lChanID)) return Failed;
            enabled = true;
            return 0;
        }

        public int SetVelParams(int lChanID, float fMinVel, float fAccn, float fMaxVel)
        {
            if (!Connected(lChanID) || fMaxVel <= 0 || fMinVel < 0 || fAccn <= 0) return Failed;
            maxVel = fMaxVel;
            return 0;
        }

        public int GetStageAxisInfo(int lChanID, ref float pfMinPos, ref float pfMaxPos, ref int plUnits, ref float pfPitch, ref int plDirSense)
        {
            if (!Connected(lChanID)) return Failed;
            pfMinPos = pfMaxPos = 0;
            return 0;
        }

        public int SetAbsMovePos(int lChanID, float fAbsPos)
        {
            if (!Connected(lChanID)) return Failed;
            absMovePos = fAbsPos;
            return 0;
        }

        public int MoveAbsolute(int lChanID, bool bWait)
        {
            return Move(lChanID, absMovePos, bWait, false);
        }

        public int MoveHome(int lChanID, bool bWait)
        {
            return Move(lChanID, 0, bWait, true);
        }

        public int GetPosition(int lChanID, ref float pfPosition)
        {
            if (!Connected(lChanID)) return Failed;
            pfPosition = Position();
            return 0;
        }

        private bool Connected(int lChanID)
        {
            return started && controller != null && lChanID == Channel;
        }

        private float Position()
        {
            if (!moving) return position;
            double done = moveSeconds > 0 ? Math.Min(1, (DateTime.Now - moveStart).TotalSeconds / moveSeconds) : 1;
            return (float)(from + (to - from) * done);
        }

        private int Move(int lChanID, float target, bool bWait, bool home)
        {
            if (!Connected(lChanID) || !enabled || maxVel <= 0) return Failed;
            moveEnd.Stop();
            from = Position();
            to = target;
            homing = home;
            moveStart = DateTime.Now;
            moveSeconds = Math.Abs(to - from) / maxVel;
            moving = true;
            int ms = (int)Math.Ceiling(moveSeconds * 1000);
            if (bWait)
            {
                Thread.Sleep(ms);
                EndMove();
            }
            else
            {
                moveEnd.Interval = Math.Max(1, ms);
                moveEnd.Start();
            }
            return 0;
        }

        private void EndMove()
        {
            moveEnd.Stop();
            if (!moving) return;
            moving = false;
            position = to;
            if (homing) events.HomeComplete(Channel);
            else events.MoveComplete(Channel);
        }
    }
}
