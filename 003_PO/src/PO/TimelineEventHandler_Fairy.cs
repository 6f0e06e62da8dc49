/*
 * Turns timeline events for a fairy into spawned effects and sounds, and declares the event
 * classes those timelines carry. callback switches on the event's Type and casts the event to the
 * matching class. For effect, managed-effect, footstep and remove events, it first requires the
 * fairy's owning hero to pass Ref.check and be shown. Effects come from FXContainer at the hero's
 * LOD level and are scaled by the model's local x scale, then either parented to a bone or the
 * model or placed once in world space. Managed effects are recorded in the fairy's
 * ManagedFXController, which also receives remove keys; event types without a case are ignored.
 */
using System;
using UnityEngine;

namespace PO
{
    public class TimelineEventHandler_Fairy : TimelineEventHandler
    {
        private FairyObject _owner;
        private ManagedFXController _managedFXController;
        
        /// <summary>
        /// owner is dereferenced here, so it must be non-null. The controller is fetched once and
        /// reused for every event.
        /// </summary>
        public TimelineEventHandler_Fairy(FairyObject owner)
        {
            _owner = owner;
            _managedFXController = owner.GetManagedFXController();
        }

        public override void callback(Timeline.Event evt)
        {
            // The FX and ManagedFX cases use as and the others use direct casts, so an event whose
            // Type does not match its class fails with a null reference or an
            // InvalidCastException.
            switch ((TimelineEventType)evt.Type)
            {
                case TimelineEventType.FX:
                {
                    FX e = evt as FX;
                
                    // A null or empty prefab name spawns nothing.
                    if (string.IsNullOrEmpty(e.PrefabName))
                        break;
                
                    HeroRef r = _owner.Owner;
                    // No effect is spawned for a hero that fails the check or is hidden.
                    if (!Ref.check(r) || r.get().IsShow() == false)
                        break;

                    FXHelper.eFxLodLevel lodLevel = FXHelper.GetLodLevel(r.asUnit());
                    FXHelper fx = HideSingletonMB<FXContainer>.Instance.getFX_New(e.PrefabName, lodLevel);
                    // getFX_New may return null, in which case the event is dropped.
                    if (fx == null)
                        break;

                    // Only the x component of the model's local scale is used, both for the
                    // effect's scale and for the offset.
                    fx.SetScale(_owner.GetModel().transform.localScale.x);
                    fx.SetLod(true, lodLevel);

                    // Example: Offset (0, 2, 1) with local scale x 0.5 gives (0, 1, 0.5).
                    Vector3 offset = (e.Offset * _owner.GetModel().transform.localScale.x);

                    if (!string.IsNullOrEmpty(e.BoneName))
                    {
                        GameObject bone = Utility.findChild(_owner.GetModel(), e.BoneName);
                        // A missing bone destroys the effect just obtained instead of leaving it
                        // unplaced.
                        if (bone == null)
                        { 
                            fx.destroy();
                            break;
                        }

                        // Attached effects become children of the bone with offset and rotation
                        // set locally, so they follow the bone afterward.
                        if (e.Attached)
                        {
                            fx.setParent(bone);
                            fx.setOffset(offset);
                            fx.setRotation(Quaternion.Euler(e.Rotation));
                        }
                        else
                        {
                            // Detached effects are placed once. The offset is rotated into the
                            // bone's frame before being added to its world position, so a bone at
                            // (1, 0, 0) with identity rotation and offset (0, 1, 0.5) gives (1, 1,
                            // 0.5). The event rotation is applied after the bone's rotation.
                            fx.setPosition(bone.transform.position + bone.transform.rotation * offset);
                            fx.setWorldRotation(bone.transform.rotation * Quaternion.Euler(e.Rotation));
                        }
                    }
                    else
                    {
                        // With no bone name, the model's own transform takes the bone's place in
                        // the same two placements.
                        if (e.Attached)
                        {
                            fx.setParent(_owner.GetModel());
                            fx.setOffset(offset);
                            fx.setRotation(Quaternion.Euler(e.Rotation));
                        }
                        else
                        {
                            fx.setPosition(_owner.GetModel().transform.position + _owner.GetModel().transform.rotation * offset);
                            fx.setWorldRotation(_owner.GetModel().transform.rotation * Quaternion.Euler(e.Rotation));
                        }
                    }

                    // These run after placement, so they act on the final parent and rotation.
                    if (e.KeepRotation)
                        fx.keepRotation();

                    // Only the plain FX case applies CharacterDirection, passing the model
                    // transform.
                    if (e.CharacterDirection)
                        fx.setCharDirection(_owner.GetModel().transform);
                }
                    break;
                case TimelineEventType.FootstepSound:
                {
                    HeroRef r = _owner.Owner;
                    if (!Ref.check(r) || r.get().IsShow() == false)
                        break;

                    FootstepSound sound = (FootstepSound)evt;
                    // Footstep events are forwarded whole, together with the hero's unit.
                    SoundHelper.StartFootstepSound(sound, r.asUnit());
                }
                    break;
                case TimelineEventType.Sound:
                {
                    Sound sound = (Sound)evt;
                    // Plays on the model with no offset and no visibility check; PlayInCutScene is
                    // passed negated.
                    SoundHelper.startSound(sound.PrefabName , _owner.GetModel(), Vector3.zero , sound.AllowShortCyclePlay, sound.AudioDuckingRatio, !sound.PlayInCutScene, false );
                }
                    break;
                case TimelineEventType.RandomSound:
                {
                    RandomSound sound = (RandomSound)evt;
                    // Same arguments as the single sound, with the list of prefab names instead of
                    // one name.
                    SoundHelper.startRandomSound(sound.PrefabNames , _owner.GetModel(), Vector3.zero, sound.AllowShortCyclePlay, sound.AudioDuckingRatio, !sound.PlayInCutScene, false );
                }
                    break;
                case TimelineEventType.ManagedFX:
                {
                    ManagedFX e = evt as ManagedFX;
                
                    if (string.IsNullOrEmpty(e.PrefabName))
                        break;
                
                    HeroRef r = _owner.Owner;
                    if (!Ref.check(r) || r.get().IsShow() == false)
                        break;

                    // If the controller already holds this event object, the event is skipped, so
                    // the same managed effect is not spawned twice.
                    if (_managedFXController.Contain(e))
                        break;

                    FXHelper.eFxLodLevel lodLevel = FXHelper.GetLodLevel(_owner.Owner.asUnit());
                    // Unlike the FX case, the event's Force flag is passed to getFX_New.
                    FXHelper fx = HideSingletonMB<FXContainer>.Instance.getFX_New(e.PrefabName, lodLevel, e.Force);
                    if (fx == null)
                        break;

                    fx.SetScale(_owner.GetModel().transform.localScale.x);
                    fx.SetLod(true, lodLevel);
                    // The effect is registered right after spawning, before its bone is looked up
                    // and before it is positioned.
                    _managedFXController.AddManagedFX(e, fx);

                    Vector3 offset = (e.Offset * _owner.GetModel().transform.localScale.x);

                    if (!string.IsNullOrEmpty(e.BoneName))
                    {
                        GameObject bone = Utility.findChild(_owner.GetModel(), e.BoneName);
                        if (bone == null)
                        { 
                            fx.destroy();
                            break;
                        }

                        if (e.Attached)
                        {
                            fx.setParent(bone);
                            fx.setOffset(offset);
                            fx.setRotation(Quaternion.Euler(e.Rotation));
                        }
                        else
                        {
                            fx.setPosition(bone.transform.position + bone.transform.rotation * offset);
                            fx.setWorldRotation(bone.transform.rotation * Quaternion.Euler(e.Rotation));
                        }
                    }
                    else
                    {
                        if (e.Attached)
                        {
                            fx.setParent(_owner.GetModel());
                            fx.setOffset(offset);
                            fx.setRotation(Quaternion.Euler(e.Rotation));
                        }
                        else
                        {
                            fx.setPosition(_owner.GetModel().transform.position + _owner.GetModel().transform.rotation * offset);
                            fx.setWorldRotation(_owner.GetModel().transform.rotation * Quaternion.Euler(e.Rotation));
                        }
                    }

                    if (e.KeepRotation)
                        fx.keepRotation();
                }
                    break;
                case TimelineEventType.RemoveManagedFX:
                {
                    HeroRef r = _owner.Owner;
                    // Remove events also require a valid, shown hero; otherwise the key is never
                    // passed to the controller.
                    if (Ref.check(r) && r.get().IsShow() == true)
                    {
                        RemoveManagedFX e =  (RemoveManagedFX)evt;
                        _managedFXController.Check(e.RemoveKey);
                    }
                }
                    break;
            }
        }
    }

    /// <summary>
    /// The classes below are property bags with parameterless constructors. Of them, the handler
    /// above reads only FX, ManagedFX, RemoveManagedFX, Sound, RandomSound and FootstepSound.
    /// </summary>
    public class SkillCustomPoint : Timeline.Event
    {
        public int Index { get; set; }
        public float Param_1 { get; set; }
        public string StringParam_1 { get; set; }
        public SkillCustomPoint() { }
    }

    public class SkillEffectPoint : Timeline.Event
    {
        public int Index { get; set; }
        public int EffectIndex { get; set; }
        public float Delay { get; set; }
        public int SplitCount { get; set; }
        public float DisplayInterval { get; set; }

        /// <summary>
        /// The getColor overrides return fixed RGBA values with alpha 0.8: red here, blue for FX,
        /// ChangeFXByItem and ManagedFX, and magenta for RemoveManagedFX. Classes without an
        /// override keep the base color.
        /// </summary>
        public override Color getColor()
        {
            return new Color(1.0f, 0.0f, 0.0f, 0.8f);
        }
        public SkillEffectPoint() { }
    }

    public class NextSkillPoint : Timeline.Event
    {
        public NextSkillPoint() { }
    }

    public class NextSkillComboPoint : Timeline.Event
    {
        public NextSkillComboPoint() { }
    }

    public class EnableMovePoint : Timeline.Event
    {
        public EnableMovePoint() { }
    }

    public class SkillDashStop : Timeline.Event
    {
        public SkillDashStop() { }
    }

    public class DodgeStartPoint : Timeline.Event
    {
        public DodgeStartPoint() { }
    }

    public class DodgeEndPoint : Timeline.Event
    {
        public DodgeEndPoint() { }
    }

    /// <summary>
    /// The handler reads PrefabName, BoneName, Offset, Rotation, Attached, KeepRotation and
    /// CharacterDirection. Offset is in model units before the x scale is applied.
    /// </summary>
    public class FX : Timeline.Event
    {
        public string PrefabName { get; set; }
        public string BoneName { get; set; }
        public int Hash_BoneName { get; set; }
        public Vector3 Offset { get; set; }
        public Vector3 Rotation { get; set; }
        public bool Attached { get; set; }
        public bool KeepRotation { get; set; }
        public bool CharacterDirection { get; set; }
        public bool UseSkillTarget { get; set; }
        public bool Force { get; set; }
        public bool Scaled { get; set; }

        public override Color getColor()
        {
            return new Color(0.0f, 0.0f, 1.0f, 0.8f);
        }

        public FX() { }
    }

    public class ChangeFXByItem : Timeline.Event
    {
        public string[] PrefabNames { get; set; }
        public string BoneName { get; set; }
        public int Hash_BoneName { get; set; }
        public Vector3 Offset { get; set; }
        public Vector3 Rotation { get; set; }
        public bool Attached { get; set; }
        public bool KeepRotation { get; set; }
        public bool CharacterDirection { get; set; }
        public bool UseSkillTarget { get; set; }
        public bool Scaled { get; set; }

        public override Color getColor()
        {
            return new Color(0.0f, 0.0f, 1.0f, 0.8f);
        }

        public ChangeFXByItem() { }
    }

    /// <summary>
    /// The handler passes this event object itself to the controller's Contain and AddManagedFX. It
    /// reads PrefabName, BoneName, Offset, Rotation, Attached, KeepRotation and Force.
    /// </summary>
    public class ManagedFX : Timeline.Event
    {
        public string PrefabName { get; set; }
        public string BoneName { get; set; }
        public int Hash_BoneName { get; set; }
        public Vector3 Offset { get; set; }
        public Vector3 Rotation { get; set; }
        public bool Attached { get; set; }
        public bool KeepRotation { get; set; }
        public bool FXDestroyimmediately { get; set; }
        public bool RemoveAtChangeAni { get; set; }
        public bool RemoveAtDeath { get; set; }
        public bool Force { get; set; }
        public string RemoveKey { get; set; }


        public override Color getColor()
        {
            return new Color(0.0f, 0.0f, 1.0f, 0.8f);
        }

        public ManagedFX() { }
    }

    public class RemoveManagedFX : Timeline.Event
    {
        /// <summary>
        /// Passed unchanged to ManagedFXController.Check when this event fires for a shown hero.
        /// </summary>
        public string RemoveKey { get; set; }

        public override Color getColor()
        {
            return new Color(1.0f, 0.0f, 1.0f, 0.8f);
        }


        public RemoveManagedFX() { }
    }

    public class Shake : Timeline.Event
    {
        public int Priority { get; set; }
        public Vector3 MinPower { get; set; }
        public Vector3 MaxPower { get; set; }
        public float Speed { get; set; }
        public Vector3 MinRotatePower { get; set; }
        public Vector3 MaxRotatePower { get; set; }
        public float RotateSpeed { get; set; }
        public float Time { get; set; }
        public float StopTime { get; set; }
        public float ApplyDist { get; set; }

        public Shake() { }
    }

    public class ShakeByPrefab : Timeline.Event
    {
        public string PrefabName { get; set; }
        public float ApplyDist { get; set; }
        public bool Force { get; set; }

        public ShakeByPrefab() { }
    }

    public class FOVZoomByPrefab : Timeline.Event
    {
        public string PrefabName { get; set; }

        public FOVZoomByPrefab() { }
    }

    public class ChangeTimeScaleByPrefab : Timeline.Event
    {
        public string PrefabName { get; set; }

        public ChangeTimeScaleByPrefab() { }
    }

    public class LightEffectByPrefab : Timeline.Event
    {
        public string PrefabName { get; set; }
        public Vector3 Offset { get; set; }

        public LightEffectByPrefab() { }
    }

    public class Sound : Timeline.Event
    {
        /// <summary>
        /// AudioDuckingRatio and AllowShortCyclePlay go straight to SoundHelper.startSound, while
        /// PlayInCutScene is passed negated.
        /// </summary>
        public string PrefabName { get; set; }
        public float AudioDuckingRatio { get; set; }
        public bool AllowShortCyclePlay { get; set; }
        public bool PlayInCutScene { get; set; }

        public Sound()
        {

        }
    }

    public class LocalizedSound : Timeline.Event
    {
        public new string PrefabName { get; set; }
        public float AudioDuckingRatio { get; set; }
        public bool AllowShortCyclePlay { get; set; }
        public bool PlayInCutScene { get; set; }

        public LocalizedSound() { }
    }

    public class LocalizedRandomSound : Timeline.Event
    {
        public new string[] PrefabName { get; set; }        // {종족/성별별 sound}, {성별별 sound} 형식으로 구성
        public float AudioDuckingRatio { get; set; }
        public bool AllowShortCyclePlay { get; set; }
        public bool PlayInCutScene { get; set; }

        public LocalizedRandomSound() { }
    }

    public class RandomSound : Timeline.Event
    {
        /// <summary>
        /// The whole array goes to SoundHelper.startRandomSound along with the same ducking,
        /// short-cycle and negated cut-scene arguments as Sound.
        /// </summary>
        public string[] PrefabNames { get; set; }
        public float AudioDuckingRatio { get; set; }
        public bool AllowShortCyclePlay { get; set; }
        public bool PlayInCutScene { get; set; }

        public RandomSound() { }
    }

    public class LaunchProjectileForSkill : Timeline.Event
    {
        public string PrefabName { get; set; }
        public int EffectIndex { get; set; }
        public bool IgnoreEffectIndex { get; set; }
        public string BoneName{ get; set; }
        public Vector3 Offset{ get; set; }

        public LaunchProjectileForSkill() { }
    }

    public class FootstepSound : Timeline.Event
    {
        public string PrefabFirstName { get; set; }
        public bool ApplyLandType { get; set; }
        public int RandomPrefabCount { get; set; }

        public FootstepSound() { }
    }

    public class DecalByPrefab : Timeline.Event
    {
        public string PrefabName { get; set; }
        public Vector3 Offset { get; set; }

        public DecalByPrefab() { }
    }

    public class ShowSubMesh : Timeline.Event
    {
        public string SubMeshName { get; set; }
        public ShowSubMesh() { }
    }

    public class HideSubMesh : Timeline.Event
    {
        public string SubMeshName { get; set; }
        public HideSubMesh() { }
    }
}
