/*
 * Slides an object into its placed position when it starts. Start records where the object stands
 * as the target, moves it DefaultShift units away on the side named by Direction with z set to 0,
 * and points DirectionVector back at the target. Update moves it along that vector at Speed units
 * per second. Once within DefaultTolerance, it snaps the object to the target and stops.
 */
namespace Assets.Scripts.Common.Components
{
    using Enumerations;
    using UnityEngine;

    public class MoveInComponent : MonoBehaviour
    {
        private const float DefaultShift = 8.0f;
        private const float DefaultTolerance = 0.75f;

        public Direction Direction;

        /// <summary>
        /// This is public but overwritten in Start, so a value set beforehand has no effect.
        /// </summary>
        public Vector3 DirectionVector;

        private bool isMoving;
        private Vector3 to;

        public float Speed = 5.0f;

        public void Start()
        {
            this.UpdatePositions();
            this.SetMoveIn();
        }

        public void Update()
        {
            if (this.isMoving == false)
            {
                return;
            }

            this.transform.Translate(this.DirectionVector * this.Speed * Time.smoothDeltaTime, Space.World);
            if (Vector3.Distance(this.transform.position, to) > DefaultTolerance)
            {
                return;
            }

            this.transform.position = to;
            this.UpdatePositions();

            this.isMoving = false;
        }

        private void UpdatePositions()
        {
            this.to = this.transform.position;
        }

        private void SetMoveIn()
        {
            this.to = this.transform.position;

            switch (this.Direction)
            {
                case Direction.Left:
                    this.transform.position = new Vector3(this.transform.position.x - DefaultShift, this.transform.position.y, 0.0f);
                    break;
                case Direction.Right:
                    this.transform.position = new Vector3(this.transform.position.x + DefaultShift, this.transform.position.y, 0.0f);
                    break;
                // Up starts the object below its place so it travels upward into view; Down does
                // the reverse.
                case Direction.Up:
                    this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y - DefaultShift, 0.0f);
                    break;
                case Direction.Down:
                    this.transform.position = new Vector3(this.transform.position.x, this.transform.position.y + DefaultShift, 0.0f);
                    break;
            }

            // Example: at (2, 3, 0) with Right, the object starts at (10, 3, 0) with vector (-1,
            // 0, 0), and at Speed 5 it comes within 0.75 after about 1.45 seconds. Any other
            // Direction leaves it in place with a zero vector, so the first Update snaps it and
            // stops.
            this.DirectionVector = (this.to - this.transform.position).normalized;
            this.isMoving = true;
        }
    }
}
