/*
 * Singleton that follows the touch driving the on-screen skill joystick and turns its drag into a
 * world-space aim direction. EnableSkillJoystick records the finger, the panel center and the
 * start point. Feed then takes that finger's touches and ignores drags inside the dead zone around
 * the start point. Past the dead zone, CalcMove converts the offset from the center into a
 * direction rotated from the camera's flat forward and places the joystick knob. When the touch
 * ends, or on freeze or scene entry, Cancel has the battle skill document cast the skill and
 * resets the state.
 */
using UnityEngine;
using XMainClient.UI.UICommon;
using XUtliPoolLib;
using XUpdater;

namespace XMainClient
{
    class XSkillVirtualTab : XSingleton<XSkillVirtualTab>
    {
        private bool _bTouch;
        private bool _bFeeding;
        private bool _bFreeze;
        /// <summary>
        /// Screen-pixel radius around the start position; Feed compares it squared, so 15 becomes
        /// 225.
        /// </summary>
        private readonly float  _dead_zone          = 15f;
        private int             _finger_id          = -1;
        private float           _velocity;
        /// <summary>
        /// Reset in OnEnterScene to the panel radius plus the joystick radius, or 125 in editor
        /// mode; TabCulling keeps the center this far from every screen edge.
        /// </summary>
        private float           _max_distance       = 75f;
        private float           _outer_radius;
        private float           _inner_radius;

        private Vector3         _direction          = Vector3.zero;
        private Vector2         _center             = Vector2.zero;
        private Vector2         _rocker_center      = Vector2.zero;
        private Vector2 _tab_dir = Vector2.up;
        
        private Vector2 _startPos;
        
        public int FingerId
        {
            get { return _finger_id; }
        }
        
        //屏蔽摇杆操作
        public bool Freezed
        {
            get { return _bFreeze; }
            // Setting either value cancels any held touch, which also triggers the skill cast.
            set
            {
                _bFreeze = value;
                Cancel();
            }
        }
        
        public bool Feeding
        {
            get { return _bFeeding && !_bFreeze; }
        }

        public float DeadZone { get { return _dead_zone; } }
        public float MaxDistance { get { return _max_distance; } }
        public bool BTouch { get { return _bTouch; } }
        public Vector3 Direction { get { return _direction; } }
        public float CentrifugalFactor { get { return _velocity; } }

        public void OnEnterScene()
        {
            _outer_radius = DlgBase<VirtualJoystick, VirtualJoystickBehaviour>.singleton.GetPanelRadius();
            _inner_radius = DlgBase<VirtualJoystick, VirtualJoystickBehaviour>.singleton.GetJoystickRadius();
            _max_distance = XUpdater.XUpdater.singleton.EditorMode ? 125f : _outer_radius + _inner_radius;
            Cancel();
            _bFreeze = false;
        }
        
        /// <summary>
        /// Returns true for any touch of the tracked finger, even one inside the dead zone or one
        /// that just ended, so the caller treats it as consumed. Once _bFeeding is set it stays set
        /// until Cancel, even if the finger moves back inside the dead zone.
        /// </summary>
        public bool Feed(XTouchItem touch)
        {
            if (_bTouch && _finger_id == touch.FingerId)
            {
                if (XTouch.IsActiveTouch(touch))
                {
                    Vector2 vec = touch.Position - _startPos;
                    if(vec.sqrMagnitude>_dead_zone*_dead_zone)
                    {
                        _bFeeding = true;
                        CalcMove(touch, true);
                    }
                }
                else
                {
                    Cancel();
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        public void Cancel()
        {
            // The _bTouch guard makes the skill cast once per touch, and a repeated Cancel does
            // nothing.
            if (_bTouch)
            {
                XDocuments.GetSpecificDocument<XBattleSkillDocument>(XBattleSkillDocument.uuID).CastSkillFromSkillJoystick();
                _bTouch = false;
                _bFeeding = false;
                _center = Vector2.zero;
                _finger_id = -1;
                DlgBase<VirtualSkillJoystick, VirtualSkillJoystickBehaviour>.singleton.ShowPanel(false, new Vector2());
            }
        }

        public void EnableSkillJoystick(Vector3 screenPos, Vector2 startPos, int fingerid)
        {
            _bTouch = true;
            // The Vector3 screen position is stored in a Vector2, dropping z.
            _center = screenPos;
            _finger_id = fingerid;
            _startPos = startPos;
        }
        
        private void CalcMove(XTouchItem touch, bool newly)
        {
            // Pulls the center in from the screen edges so the whole panel stays visible.
            TabCulling();

            Vector2 vec = touch.Position - _center;
            if (!newly && XUpdater.XUpdater.singleton.EditorMode && touch.FingerId == 1)
            {
                float rate = 360.0f / 0.75f * Time.deltaTime;
                if (Vector2.Angle(_tab_dir, vec) > rate)
                {
                    bool bClockWise = XSingleton<XCommon>.singleton.Clockwise(_tab_dir, vec);
                    _tab_dir = XSingleton<XCommon>.singleton.HorizontalRotateVetor2(_tab_dir, bClockWise ? rate : -rate, false);
                    bool bClockWise2 = XSingleton<XCommon>.singleton.Clockwise(_tab_dir, vec);
                    if (bClockWise != bClockWise2)
                    {
                        _tab_dir = vec;
                    }
                }
                else
                {
                    _tab_dir = vec;
                }
            }
            else
            {
                _tab_dir = vec;
            }
            
            // Only the knob distance is capped at _max_distance; the aim direction still uses the
            // full offset.
            float distance = _tab_dir.magnitude;
            if (distance > _max_distance)
            {
                distance = _max_distance;
                TabCulling();
            }
            _velocity = 1.0f;

            // The angle from screen up is unsigned, 0 to 180, and the clockwise test supplies the
            // turn side; a drag straight down gives 180, i.e. the flat camera forward reversed.
            float angle = Vector2.Angle(Vector2.up, _tab_dir);
            bool clockwise = XCommon.singleton.Clockwise(Vector2.up, _tab_dir);
            // Without a game camera, the direction and knob keep their old values, though
            // _velocity has already been set.
            if (XSingleton<XScene>.singleton.GameCamera == null || XSingleton<XScene>.singleton.GameCamera.CameraTrans == null)
            {
                return;
            }
            Vector3 forward = XSingleton<XScene>.singleton.GameCamera.CameraTrans.forward;
            // Flattening to the horizontal plane keeps the aim level whatever the camera pitch.
            forward.y = 0.0f;
            forward.Normalize();
            _direction = XSingleton<XCommon>.singleton.HorizontalRotateVetor3(forward, clockwise ? angle : -angle, true);

            DlgBase<VirtualSkillJoystick, VirtualSkillJoystickBehaviour>.singleton.ShowPanel(true, _center);
            // Maps to a 0 to 360 angle and subtracts 90, so an unsigned 90 becomes 0 when
            // clockwise and 180 otherwise.
            DlgBase<VirtualSkillJoystick, VirtualSkillJoystickBehaviour>.singleton.SetJoystickPos(distance, (clockwise ? angle : 360.0f - angle) - 90.0f);
        }

        private void TabCulling()
        {
            // Keeps the center at least _max_distance from each edge; on a screen narrower than
            // twice that distance, the right or top edge rule applies last and wins.
            if (_center.x - _max_distance < 0) _center.x = _max_distance;
            if (_center.y - _max_distance < 0) _center.y = _max_distance;
            if (_center.x + _max_distance > Screen.width) _center.x = Screen.width - _max_distance;
            if ( _center.y + _max_distance > Screen.height) _center.y = Screen.height - _max_distance;
        }
    }
}
