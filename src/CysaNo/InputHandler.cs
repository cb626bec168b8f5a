/*
 * Publishes itself as the static instance whose moves count each pipe click increments.
 */
using UnityEngine;

namespace CysaNo
{
    public class InputHandler : MonoBehaviour
    {
        public static InputHandler instance;
        public int moves;

        private void Awake()
        {
            instance = this;
        }
    }
}
