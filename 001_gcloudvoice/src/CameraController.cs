using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Drives the scene camera. The camera sits at the origin of its parent (the rig, which carries the
/// view angle); the rig is placed Distance behind the Position of the active position controller
/// with the highest weight (CursorCamera keeps it on its target). The rig is moved only when that point moves, so a rig moved by hand (the
/// minimap) stays until the target moves or RecoverPosition is called. The shaker offsets the camera
/// inside the rig.
/// </summary>
public class CameraController
{
    private static CameraController _instance = new CameraController();
    public static CameraController Instance
    {
        get { return _instance; }
    }

    /// <summary>
    /// Camera shake: a decaying wobble of the given intensity (engine units) over the duration
    /// (seconds); lookAtScale scales its vertical part.
    /// </summary>
    public class CameraShaker : CameraShakeInterface
    {
        const float Frequency = 40f;

        float _duration;
        float _intensity;
        float _lookAtScale;
        float _delay;
        float _time;
        float _scale = 1f;
        ViVector3 _offset = ViVector3.ZERO;

        public ViVector3 Offset { get { return _offset; } }

        public float Scale { set { _scale = value; } }

        public void Start(float duration, float intensity, float lookAtScale)
        {
            _duration = duration;
            _intensity = intensity;
            _lookAtScale = lookAtScale;
            _delay = 0;
            _time = 0;
        }

        /// <summary>
        /// From the shake table (times in ms, values in thousandths), after delayTime ms. A visual
        /// with no shake hands in null.
        /// </summary>
        public void Start(CameraShakeStruct data, int delayTime)
        {
            if (data == null)
            {
                return;
            }
            Start(data.Duration / 1000f, data.Intensity / 1000f, data.LookAtScale / 1000f);
            _delay = delayTime / 1000f;
        }

        public void Update(float deltaTime)
        {
            if (_delay > 0)
            {
                _delay -= deltaTime;
                return;
            }
            _time += deltaTime;
            if (_time >= _duration)
            {
                _offset = ViVector3.ZERO;
                return;
            }
            float amplitude = _intensity * _scale * (1 - _time / _duration);
            _offset = new ViVector3((float)Math.Sin(_time * Frequency) * amplitude,
                (float)Math.Sin(_time * Frequency * 1.3f) * amplitude * _lookAtScale, 0);
        }
    }

    private Camera _camera;
    private Transform _rig;
    private List<CameraPosDirNode> _nodes = new List<CameraPosDirNode>();
    private CameraShaker _shaker = new CameraShaker();
    private Vector3 _rigPosition;
    private bool _placed;

    public Camera Camera
    {
        get { return _camera; }
    }

    public CameraShaker Shaker
    {
        get { return _shaker; }
    }

    public void SetCamera(Camera camera, Transform rig)
    {
        _camera = camera;
        _rig = rig;
        _placed = false;
    }

    public void AddController(string name, int weight, CameraPosDirInterface posDir)
    {
        CameraPosDirNode node = new CameraPosDirNode();
        node.Name = name;
        node.Weight = weight;
        node.PosDir = posDir;
        node.Active = true;
        _nodes.Add(node);
    }

    public CameraPosDirInterface GetController(string name)
    {
        foreach (CameraPosDirNode node in _nodes)
        {
            if (node.Name == name)
            {
                return node.PosDir;
            }
        }
        return null;
    }

    /// <summary>
    /// The active controller with the highest weight; the first added wins a tie. Null when none.
    /// </summary>
    public CameraPosDirInterface CameraPosDir
    {
        get
        {
            CameraPosDirNode best = null;
            foreach (CameraPosDirNode node in _nodes)
            {
                if (node.Active && (best == null || node.Weight > best.Weight))
                {
                    best = node;
                }
            }
            return best != null ? best.PosDir : null;
        }
    }

    /// <summary>
    /// force places the rig even when the target has not moved.
    /// </summary>
    public void Update(float deltaTime, bool force = false)
    {
        _shaker.Update(deltaTime);
        CameraPosDirInterface posDir = CameraPosDir;
        if (posDir == null || _rig == null)
        {
            return;
        }

        posDir.Update(deltaTime);
        Vector3 rigPosition = MathConvert.Convert(posDir.Position) - _rig.forward * posDir.Distance;
        if (force || !_placed || rigPosition != _rigPosition)
        {
            _rigPosition = rigPosition;
            _placed = true;
            _rig.position = rigPosition;
        }

        if (_camera != null)
        {
            _camera.transform.localPosition = MathConvert.Convert(_shaker.Offset);
        }
    }

    /// <summary>
    /// Puts a rig moved by hand back on the target.
    /// </summary>
    public void RecoverPosition()
    {
        if (_rig != null && _placed)
        {
            _rig.position = _rigPosition;
        }
    }

    /// <summary>
    /// Forgets the camera and the controllers when the space is left.
    /// </summary>
    public void Clear()
    {
        _nodes.Clear();
        _camera = null;
        _rig = null;
        _placed = false;
        _shaker.Start(0, 0, 0);
    }
}
