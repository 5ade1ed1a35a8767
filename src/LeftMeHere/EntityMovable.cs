/*
 * A body that moves under a Momentum object, resolves overlaps against a list of collision strips,
 * and tracks which sides it rests against. ComputeMovement runs once per frame. First comes the
 * momentum step; then AvoidCollision pushes the body back out along its motion and records
 * contacts, and CheckContactEntities drops contacts whose strip the body has slid past. Last,
 * keyboard input adds forces, gated by those contact flags. The contact flags and the jump timer
 * carry over between frames.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace LeftMeHere
{
    class EntityMovable : EntityTextured
    {

        Momentum momentum;

        /// <summary>
        /// Must be non-null before ComputeMovement, because AvoidCollision iterates it directly;
        /// CameraManager replaces it whenever its bands change.
        /// </summary>
        public EntityCollidable[] collisionEntities;

        /// <summary>
        /// The strip behind each contact flag, kept so CheckContactEntities can tell when the body
        /// leaves it.
        /// </summary>
        private EntityCollidable contactEntity_right, contactEntity_bottom, contactEntity_left;

        bool contact_right = false;
        bool contact_left = false;
        bool contact_bottom = false;
        /// <summary>
        /// Lets CheckContactEntities return early; it is cleared only once all three contact flags
        /// are false.
        /// </summary>
        bool active_contact = false;

        /// <summary>
        /// Two-slot scratch buffers for AvoidCollision: slot k holds the push-back and the strip of
        /// the k-th accepted collision this frame.
        /// </summary>
        int[] xDiff = new int[2];
        int[] yDiff = new int[2];

        EntityCollidable[] currentColliders = new EntityCollidable[2];

        const int COLL_BUFFER = 0;
        
        const bool ENABLE_BUNNY_HOPPING = true;

        /// <summary>
        /// Only the first three pressed keys are handled each frame.
        /// </summary>
        const int MAX_INPUTS_PER_FRAME = 3;
        int maxPlayerInputs;

        float JUMP_BOOST_BASE_TIME;
        float jumpBoostTime = 0;
        bool stillJumping = false;

        bool lastInput_W = false;

        /// <summary>
        /// Counts accepted collisions this frame (0 to 2); weightIndex gives the order their
        /// corrections are applied in. AvoidCollision resets both afterwards.
        /// </summary>
        sbyte collisionCount = 0;
        sbyte[] weightIndex = { 0, 1 };

        public EntityMovable(Rectangle position, Texture2D texture, Momentum momentum = null) : base(position, texture)
        {
            if(momentum == null)
            {
                this.momentum = new Momentum();
            }
            else this.momentum = momentum;
        }

        public void ComputeMovement(Keys[] keyboardInput, float deltaTime)
        {
            // Equals 600 times deltaTime. At 60 frames per second this is 10, and
            // ManagePlayerInput takes about 1 off per frame.
            JUMP_BOOST_BASE_TIME = 60 * deltaTime * 10;

            momentum.ApplyMomentumToEntity(this, contact_bottom, deltaTime);


            // Contacts found here gate the key forces applied later in this same frame.
            AvoidCollision();
            CheckContactEntities();

            ManagePlayerInput(keyboardInput, deltaTime);
        }

        /// <summary>
        /// A jump continues only while W stays held. stillJumping is cleared every frame and set
        /// again only when W boosts, and a frame without it zeroes jumpBoostTime on the next call.
        /// Landing or hitting a ceiling also clears stillJumping and cuts the boost. At 60 fps,
        /// boosts happen on the take-off frame and while the decremented timer reads 9 down to 1,
        /// ten in all.
        /// </summary>
        private void ManagePlayerInput(Keys[] keys, float deltaTime)
        {
            if (!stillJumping)
            {
                jumpBoostTime = 0;
            }

            if (jumpBoostTime > 0)
            {
                jumpBoostTime -= deltaTime * 60;
            }

            stillJumping = false;

            maxPlayerInputs = keys.Length;
            if (maxPlayerInputs > 0)
            {
                if (maxPlayerInputs > MAX_INPUTS_PER_FRAME)
                {
                    maxPlayerInputs = MAX_INPUTS_PER_FRAME;
                }
                
                for (int i = 0; i < maxPlayerInputs; i++)
                {
                    switch (keys[i])
                    {
                        case Keys.A:
                            if(!contact_left)
                            {
                                momentum.ApplyForceLeft(deltaTime);
                                // Clears contact_right so a later D press is no longer blocked.
                                contact_right = false;
                            }
                            break;
                        case Keys.D:
                            if (!contact_right)
                            {
                                momentum.ApplyForceRight(deltaTime);
                                contact_left = false;
                            }
                            break;
                        case Keys.W:
                            if (jumpBoostTime > 0)
                            {
                                momentum.ApplyUpwardBoost(deltaTime);
                                stillJumping = true;

                                lastInput_W = true;
                            }
                            else if(contact_bottom)
                            {
                                momentum.ApplyUpwardBoost(deltaTime);

                                contact_bottom = false;
                                jumpBoostTime = JUMP_BOOST_BASE_TIME;
                                stillJumping = true;

                                lastInput_W = true;
                            }
                            break;
                    }
                }
            }

            // lastInput_W stays true only while W is anywhere among the pressed keys, including
            // keys past the first three.
            if (lastInput_W)
            {
                lastInput_W = CheckInputW(keys);
            }
        }

        private bool CheckInputW(Keys[] keys)
        {
            bool returnBool = false;
            foreach (Keys key in keys)
            {
                if (key == Keys.W)
                    returnBool = true;
            }
            return returnBool;
        }

        /// <summary>
        /// Appends by copying into a new array of length n + m, or copies the arguments alone when
        /// the list is null; duplicates are kept.
        /// </summary>
        public void AddCollisionEntity(params EntityCollidable[] newCollisionEntities)
        {
            if(collisionEntities == null)
            {
                collisionEntities = new EntityCollidable[newCollisionEntities.Length];
                for (int i = 0; i < newCollisionEntities.Length; i++)
                {
                    collisionEntities[i] = newCollisionEntities[i];
                }
            }
            else
            {
                int n = collisionEntities.Length;
                int m = newCollisionEntities.Length;
                EntityCollidable[] copy = new EntityCollidable[n + m];

                for (int i = 0; i < n; i++)
                {
                    copy[i] = collisionEntities[i];
                }

                for (int i = n; i < n + m; i++)
                {
                    copy[i] = newCollisionEntities[i-n];
                }

                collisionEntities = copy;
            }
        }

        public void ResetCollisionEntities()
        {
            collisionEntities = null;
        }

        /// <summary>
        /// Matches by reference, so every stored entry equal to any argument is removed. If nothing
        /// remains the array becomes null; otherwise the survivors are compacted in order, so [a,
        /// b, c] minus b gives [a, c]. Throws if the array is already null.
        /// </summary>
        public void RemoveCollisionEntity(params EntityCollidable[] entitiesToDiscard)
        {
            int n = collisionEntities.Length;
            int discarder = 0;
            for (int i = 0; i < n; i++)
            {
                for (int j = 0; j < entitiesToDiscard.Length; j++)
                {
                    if (collisionEntities[i] == entitiesToDiscard[j])
                    {
                        collisionEntities[i] = null;
                        discarder++;
                        break;
                    }
                }
            }
            if (n <= discarder)
            {
                ResetCollisionEntities();
                return;
            }

            EntityCollidable[] checkedCollisionEntities = new EntityCollidable[n - discarder];
            int newCollidablesIndex = 0;
            foreach (EntityCollidable entity in collisionEntities)
            {
                if(entity != null)
                {
                    checkedCollisionEntities[newCollidablesIndex] = entity;
                    newCollidablesIndex++;
                }
            }
            collisionEntities = checkedCollisionEntities;
        }

        /// <summary>
        /// Uses Rectangle.Intersects, so rectangles that only share an edge do not count.
        /// </summary>
        public bool TestCollision(Entity testAigainst) //="isColliding"
        {
            if (position.Intersects(testAigainst.position))
                return true;
            return false;
        }
        
        public bool TestCollision(params Entity[] testAigainst) //="isColliding"
        {
            foreach (Entity entity in testAigainst)
            {
                if (position.Intersects(entity.position))
                    return true;
            }
            return false;
        }

        public int CountCollisions(params Entity[] testAigainst)
        {
            int returnCollisionIndex = 0;
            foreach (Entity entity in testAigainst)
            {
                if (position.Intersects(entity.position))
                    returnCollisionIndex++;
            }
            return returnCollisionIndex;
        }

        /// <summary>
        /// Gathers at most two overlapping strips that MeasureCollisionExceedance accepts, stopping
        /// the scan at the second. The one with the smaller horizontal correction is applied first.
        /// If the body still overlaps the other strip, only what that strip needs beyond the first
        /// correction is applied, and only its contact is recorded: first (0, 4) and second (6, 4)
        /// leave (6, 0). Otherwise the first strip's contact is recorded, plus the second's when
        /// xDiff[0] &lt;= xDiff[1].
        /// </summary>
        private void AvoidCollision()
        {
            foreach (EntityCollidable entity in collisionEntities)
            {
                if (TestCollision(entity))
                {

                    // A rejected strip leaves collisionCount unchanged, so the next candidate
                    // reuses its slot.
                    if(MeasureCollisionExceedance(entity, ref xDiff[collisionCount], ref yDiff[collisionCount])) //if difference hasn't been caught before
                    {
                        currentColliders[collisionCount] = entity;
                        collisionCount++;
                    }
                    if(collisionCount == 2)
                    {
                        
                        if (Math.Abs(xDiff[0]) > Math.Abs(xDiff[1]))
                        {
                            weightIndex[0] = 1;
                            weightIndex[1] = 0;
                        }
                        break;
                    }
                }
            }

            if(collisionCount > 0)
            {
                position.X -= xDiff[weightIndex[0]];
                position.Y -= yDiff[weightIndex[0]];

                if (collisionCount == 1)
                {
                    EvaluateContactEntities(currentColliders[weightIndex[0]]);
                }
                else if(TestCollision(currentColliders[weightIndex[1]])) //both detect error
                {
                    xDiff[weightIndex[1]] -= xDiff[weightIndex[0]];
                    yDiff[weightIndex[1]] -= yDiff[weightIndex[0]];

                    position.X -= xDiff[weightIndex[1]];
                    position.Y -= yDiff[weightIndex[1]];
                    
                    EvaluateContactEntities(currentColliders[weightIndex[1]]);
                }
                else //No rematching needed
                {
                    if(xDiff[0] - xDiff[1] < 0.1f)
                    {
                        EvaluateContactEntities(currentColliders[weightIndex[1]]);
                    }

                    EvaluateContactEntities(currentColliders[weightIndex[0]]);
                }

                collisionCount = 0;

                weightIndex[0] = 0;
                weightIndex[1] = 1;
            }
        }

        /// <summary>
        /// Accepts a strip only if the body moves toward it and the overlap fits within this
        /// frame's movement, meaning the edge was crossed this frame. The result is the overlap on
        /// the strip's axis plus a proportional share on the other axis, so subtracting it backs
        /// the body out along its motion. Sides 2 and 3 give negative values, which push right or
        /// down. Example for side 1 with momentum Y 8, body bottom 105 and strip top 100: 105 is
        /// not above 108, so yDiff is 5 and xDiff is momentum X scaled by 5/8.
        /// </summary>
        private bool MeasureCollisionExceedance(EntityCollidable currentEntity, ref int xDiff, ref int yDiff)
        {
            switch (currentEntity.Dir)
            {
                case 1: //upwards
                    if (momentum.Y <= 0 || position.Bottom > currentEntity.Y + (int)momentum.Y) //Player not moving downwards or current frame shift doesn't clip in X
                    {
                        return false;
                    }

                    yDiff = (position.Y + position.Height) - currentEntity.Y;
                    xDiff = (int)(momentum.X * (yDiff / momentum.Y));
                    break;

                case 2: //left entity
                    if (momentum.X > 0 || position.X < ((currentEntity.X + currentEntity.Width) + (int)momentum.X)) //Player not moving leftwards or current frame shift doesn't clip inside X
                    {
                        return false;
                    }

                    xDiff = -((currentEntity.X + currentEntity.Width) - position.X);
                    yDiff = (int)(momentum.Y * (xDiff / momentum.X));
                    break;

                case 3: //downwards
                    if (momentum.Y >= 0 || position.Y < ((currentEntity.Y + currentEntity.Height) + (int)momentum.Y)) //Player not moving upwards or current frame shift doesn't clip inside X
                    {
                        return false;
                    }

                    yDiff = -((currentEntity.Y + currentEntity.Height) - position.Y);
                    xDiff = (int)(momentum.X * (yDiff / momentum.Y));
                    break;

                case 4: //right entity
                    if (momentum.X <= 0 || position.Right > currentEntity.X + (int)momentum.X) //Player not moving rightwards or current frame shift doesn't clip in X
                    {
                        return false;
                    }

                    xDiff = position.X + position.Width - currentEntity.X;
                    yDiff = (int)(momentum.Y * (xDiff / momentum.X));
                    break;
                default:
                    // The constructor limits Dir to 1..4, so this is not reached through it.
                    throw new Exception("Unreachable code reached! Collider with non-standardised direction!");
            }
            return true;
        }

        /// <summary>
        /// Side 1 is a floor and sides 2 and 4 are walls on the left or right. Each stops motion on
        /// its axis, sets the matching flag and remembers the strip. Side 3, a ceiling, stops
        /// vertical motion and ends the jump but sets no flag.
        /// </summary>
        private void EvaluateContactEntities(EntityCollidable collidable)
        {
            switch (collidable.Dir)
            {
                case 1:
                    momentum.StopYMomentum();
                    contact_bottom = true;
                    active_contact = true;
                    stillJumping = false;
                    contactEntity_bottom = collidable;
                    break;
                case 2:
                    momentum.StopXMomentum();
                    contact_left = true;
                    active_contact = true;
                    contactEntity_left = collidable;
                    break;
                case 3:
                    momentum.StopYMomentum();
                    stillJumping = false;
                    break;
                case 4:
                    momentum.StopXMomentum();
                    contact_right = true;
                    active_contact = true;
                    contactEntity_right = collidable;
                    break;
                default:
                    break;
            }
        }

        
        /// <summary>
        /// A ground contact ends once the body lies wholly left or right of its strip; a strip at X
        /// 100 with width 50 is left at body X 150. A wall contact ends once the body lies wholly
        /// above or below its strip.
        /// </summary>
        private void CheckContactEntities()
        {
            if (!active_contact)
                return;

            if (ReconsiderContactActivity())
                return;

            if (contact_bottom)
            {
                if (position.X + position.Width <= contactEntity_bottom.X || position.X >= contactEntity_bottom.X + contactEntity_bottom.Width)
                {
                    contact_bottom = false;
                }
            }

            if (contact_left)
            {
                if (position.Y + position.Height <= contactEntity_left.Y || contactEntity_left.Y + contactEntity_left.Height <= position.Y)
                {
                    contact_left = false;
                }
            }

            if (contact_right)
            {
                if (position.Y + position.Height <= contactEntity_right.Y || contactEntity_right.Y + contactEntity_right.Height <= position.Y)
                {
                    contact_right = false;
                }
            }
        }

        /// <summary>
        /// Clears active_contact and returns true only when no contact flag is set.
        /// </summary>
        private bool ReconsiderContactActivity()
        {
            if (!contact_bottom && !contact_left && !contact_right)
            {
                active_contact = false;
                return true;
            }
            return false;
        }
    }
}
