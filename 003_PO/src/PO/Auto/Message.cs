/*
 * Defines the events passed to the automation objects' message method. Each subclass fixes its
 * Type in its constructor, and receivers switch on that Type before casting.
 */
using System;

namespace PO.Auto
{
    public class Message
    {
        public enum Type
        {
            None,
            TouchTarget,
            StartTaunt,
            FinishTaunt,
            ChangeController,
        }

        public Type ThisType { get; private set; }

        public Message(Type type)
        {
            ThisType = type;
        }
    }

    public class Message_TouchTarget : Message
    {
        public UnitRef Target { get; private set; }
        /// <summary>
        /// Passed on as the force argument of Property.SetTargetUnit.
        /// </summary>
        public bool ForceTarget { get; private set; }
        /// <summary>
        /// Set from the manual argument. Camp lets a touch with this set to true go on even while
        /// automation is disabled.
        /// </summary>
        public bool Menual { get; private set; }

        public Message_TouchTarget(UnitRef target, bool forceTarget, bool manual) : base(Message.Type.TouchTarget)
        {
            Target = target;
            ForceTarget = forceTarget;
            Menual = manual;
        }
    }

    public class Message_StartTaunt : Message
    {
        public UnitRef Target { get; private set; }

        public Message_StartTaunt(UnitRef target) : base(Message.Type.StartTaunt)
        {
            Target = target;
        }
    }

    /// <summary>
    /// Carries no data; the receiver ends whatever taunt it is running.
    /// </summary>
    public class Message_FinishTaunt : Message
    {
        public Message_FinishTaunt() : base(Message.Type.FinishTaunt)
        {
        }
    }

    public class Message_ChangeController : Message
    {
        public HeroController.Controller Controller { get; private set; }

        public Message_ChangeController(HeroController.Controller controller) : base(Message.Type.ChangeController)
        {
            Controller = controller;
        }
    }
}
