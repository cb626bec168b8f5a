/*
 * Raises the target while rotating it, then squashes its Y scale, with a relative 4-unit X move
 * over the full two seconds, yoyo-looped four times.
 */
using UnityEngine;
using DG.Tweening;

public class Sequences : MonoBehaviour
{
    public Transform target;
    void Start()
    {
        Sequence mySequence = DOTween.Sequence();
        mySequence.Append(target.DOMoveY(2, 1f));
        mySequence.Join(target.DORotate(new Vector3(0f, 135f, 0f), 1f, RotateMode.Fast));
        mySequence.Append(target.DOScaleY(0.2f, 1f));
        mySequence.Insert(0, target.DOMoveX(4, mySequence.Duration()).SetRelative());
        mySequence.SetLoops(4, LoopType.Yoyo);
    }
}
