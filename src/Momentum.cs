/*
 * Holds one entity's velocity and moves that entity by it. The Apply methods add speed and clamp
 * it to its maximum. ApplyMomentumToEntity then adds gravity when airborne, damps X and shifts the
 * entity's integer position. Amounts are per frame at 60 frames per second and are scaled by 60 *
 * deltaTime; negative Y is upward.
 */
using Microsoft.Xna.Framework;
namespace LeftMeHere
{
    class Momentum
    {
        private Vector2 directionalMomentum;
        private readonly float GRAVITY_PULL = 2.7f;
        private readonly float MAX_GRAVITY_PULL = 28f;
        private readonly float HORIZONTAL_FORCE_PER_APPLICATION = 2.6f;
        private readonly float MAX_HORIZONTAL_FORCE = 22f;
        private readonly float UPWARD_FORCE_ON_APPLICATION = 10f;
        private readonly float MAX_UPWARD_FORCE = 26f;
        private readonly float IDLENESS_MULTIPLIER = 0.85f;


        public Momentum() { }
        public Momentum(float GRAVITY_PULL, float MAX_GRAVITY_PULL, float HORIZONTAL_FORCE_PER_APPLICATION, float MAX_HORIZONTAL_FORCE, float UPWARD_FORCE_ON_APPLICATION, float MAX_UPWARD_FORCE, float IDLENESS_MULTIPLIER)
        {
            this.GRAVITY_PULL = GRAVITY_PULL;
            this.MAX_GRAVITY_PULL = MAX_GRAVITY_PULL;
            this.HORIZONTAL_FORCE_PER_APPLICATION = HORIZONTAL_FORCE_PER_APPLICATION;
            this.MAX_HORIZONTAL_FORCE = MAX_HORIZONTAL_FORCE;
            this.UPWARD_FORCE_ON_APPLICATION = UPWARD_FORCE_ON_APPLICATION;
            this.MAX_UPWARD_FORCE = MAX_UPWARD_FORCE;
            this.IDLENESS_MULTIPLIER = IDLENESS_MULTIPLIER;
        }

        public Vector2 Direction { get => directionalMomentum; protected set => directionalMomentum = value; }
        public float X { get => directionalMomentum.X; set => directionalMomentum.X = value; }
        public float Y { get => directionalMomentum.Y; set => directionalMomentum.Y = value; }


        public void StopYMomentum()
        {
            directionalMomentum.Y = 0;
        }
        public void StopXMomentum()
        {
            directionalMomentum.X = 0;
        }
        
        public void ApplyUpwardBoost(float deltaTime)
        {
            // Clamps instead of overshooting: a boost at deltaTime 1/60 is 10, so from Y −20 the
            // test 20 ≤ 16 fails and Y becomes −26 instead of −30.
            if (-directionalMomentum.Y <= MAX_UPWARD_FORCE - UPWARD_FORCE_ON_APPLICATION*60*deltaTime)
            {
                directionalMomentum.Y -= UPWARD_FORCE_ON_APPLICATION*60*deltaTime;
            }
            else
            {
                directionalMomentum.Y = -MAX_UPWARD_FORCE;
            }
        }
        public void ApplyForceLeft(float deltaTime)
        {
            if (-directionalMomentum.X <= MAX_HORIZONTAL_FORCE - HORIZONTAL_FORCE_PER_APPLICATION*60*deltaTime)
            {
                directionalMomentum.X -= HORIZONTAL_FORCE_PER_APPLICATION*60*deltaTime;
            }
            else
            {
                directionalMomentum.X = -MAX_HORIZONTAL_FORCE;
            }
        }
        public void ApplyForceRight(float deltaTime)
        {
            if (directionalMomentum.X <= MAX_HORIZONTAL_FORCE - HORIZONTAL_FORCE_PER_APPLICATION*60*deltaTime)
            {
                directionalMomentum.X += HORIZONTAL_FORCE_PER_APPLICATION*60*deltaTime;
            }
            else
            {
                directionalMomentum.X = MAX_HORIZONTAL_FORCE;
            }
        }

        public void ApplyMomentumToEntity(EntityMovable targetEntity, bool groundContact, float deltaTime)
        {
            // apply gravity to momentum vector (applies only when there is no contact to ground)
            if (!groundContact && directionalMomentum.Y + GRAVITY_PULL*deltaTime*60 <= MAX_GRAVITY_PULL) // 'if' to autoamtically keep momentum below max
            {
                // The addition is skipped rather than clamped, so Y can stay below the cap: at
                // 1/60, Y 26 + 2.7 exceeds 28, and Y remains 26.
                directionalMomentum.Y += GRAVITY_PULL*deltaTime*60;
            }
            // apply idleness slowdown of momentum horizontally
            directionalMomentum.X *= System.MathF.Pow(IDLENESS_MULTIPLIER, deltaTime*60);
            // apply resulting momentum to entity position
            targetEntity.X += (int)(directionalMomentum.X * 60 * deltaTime);
            // The casts truncate toward zero, so a move under one unit is lost (0.5 at 1/60 moves
            // nothing). The momentum keeps its fraction.
            targetEntity.Y += (int)(directionalMomentum.Y * 60 * deltaTime);
        }
    }
}
