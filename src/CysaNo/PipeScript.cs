using System.Linq;
using UnityEngine;

namespace CysaNo
{
    public class PipeScript : MonoBehaviour
    {
        public bool completed;
        // The angles about z, in [0, 360), at which this pipe is solved.
        public float[] correctRotation;

        void Start()
        {
            CheckCompleted();
        }

        // Sent when the player clicks the pipe.
        void OnMouseDown()
        {
            Vector3 angles = transform.eulerAngles;
            transform.eulerAngles = new Vector3(angles.x, angles.y, (angles.z + 90f) % 360f);
            InputHandler.instance.moves++;
            CheckCompleted();
        }

        void CheckCompleted()
        {
            completed = correctRotation.Contains(transform.eulerAngles.z);
        }
    }
}
