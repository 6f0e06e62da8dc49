/*
 * ScriptableObject asset holding one instance of each post effect model, plus a dirty flag that
 * Unity's OnValidate sets whenever the asset is loaded or edited in the editor.
 */
using UnityEngine;

namespace PO
{
    public class PoPostFxData : ScriptableObject
    {
        public BloomModel _bloom = new BloomModel();
        public BlurModel _blur = new BlurModel();
        public MotionBlurModel _motionBlur = new MotionBlurModel();
        public DepthOfField _depthOfField = new DepthOfField();
        public GrainModel _grain = new GrainModel();
        public ColorGrading _colorGrading = new ColorGrading();
        public VignetteModel _vignette = new VignetteModel();

        public bool isDirty { get; internal set; }

        public virtual void OnValidate()
        {
            isDirty = true;
        }
    }
}
