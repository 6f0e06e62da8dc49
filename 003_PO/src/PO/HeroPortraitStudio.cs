namespace PO
{
    using UnityEngine;

    /// <summary>
    /// Off-screen studio that shoots hero portraits into render textures: Current holds the
    /// player's own hero (shot again whenever its equipment changes), Second a hero set up by
    /// setupSecond. The mini-portrait rectangle comes from the HeroPortraitStudioCenterHeight
    /// framing values in the studio set.
    /// </summary>
    public class HeroPortraitStudio : SingletonMB<HeroPortraitStudio>
    {
        const int PORTRAIT_SIZE = 512;

        Camera _camera;
        Shared.HeroData _secondHeroData;
        string _secondBundleName;

        public RenderTexture Current { get; private set; }
        public RenderTexture Second { get; private set; }

        public float MiniPortraitU { get; private set; }
        public float MiniPortraitV { get; private set; }
        public float MiniPortraitWidth { get; private set; }
        public float MiniPortraitHeight { get; private set; }

        void Awake()
        {
            _camera = GetComponentInChildren<Camera>();
            // The camera renders only when _shot calls Render, not every frame.
            if (_camera != null)
                _camera.enabled = false;
            // 512 by 512 pixels with a 24-bit depth buffer.
            Current = new RenderTexture(PORTRAIT_SIZE, PORTRAIT_SIZE, 24);
            setMiniPortraiUVrect();
        }

        public void shotMyHero(bool force)
        {
            // Without force, the hero is shot only while Current has no created texture yet.
            if (Current == null || (!force && Current.IsCreated()))
                return;
            _shot(Current);
        }

        public void setupSecond(Shared.HeroData heroData, string bundleName)
        {
            _secondHeroData = heroData;
            _secondBundleName = bundleName;
            // The Second texture is made once and reused for each hero set up later.
            if (Second == null)
                Second = new RenderTexture(PORTRAIT_SIZE, PORTRAIT_SIZE, 24);
        }

        public void shotSecond()
        {
            // Nothing is shot until setupSecond has given both a hero and a bundle name.
            if (Second == null || _secondHeroData == null || string.IsNullOrEmpty(_secondBundleName))
                return;
            _shot(Second);
        }

        public void setMiniPortraiUVrect()
        {
            HeroPortraitStudioCenterHeight framing = GetComponentInChildren<HeroPortraitStudioCenterHeight>();
            if (framing == null)
                framing = gameObject.AddComponent<HeroPortraitStudioCenterHeight>();
            MiniPortraitU = framing.MiniPortraitU;
            MiniPortraitV = framing.MiniPortraitV;
            MiniPortraitWidth = framing.MiniPortraitWidth;
            MiniPortraitHeight = framing.MiniPortraitHeight;
        }

        void _shot(RenderTexture target)
        {
            // The texture is created even without a camera, so a later shotMyHero without force
            // does not retry.
            if (!target.IsCreated())
                target.Create();
            if (_camera == null)
                return;
            _camera.targetTexture = target;
            _camera.Render();
            // Clearing the target keeps later renders of this camera out of the portrait texture.
            _camera.targetTexture = null;
        }
    }
}
