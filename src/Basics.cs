/*
 * Moves two cubes back and forth forever by a relative (-2, 2, 0) over one second, once with
 * DOMove and once with the generic DOTween.To.
 */
using UnityEngine;
using DG.Tweening;

public class Basics : MonoBehaviour
{
    public Transform cubeA;
    public Transform cubeB;
    void Start()
    {
        DOTween.Init(false,true,LogBehaviour.ErrorsOnly);
        cubeA.DOMove(new Vector3(-2f, 2f, 0f), 1f).SetRelative().SetLoops(-1, LoopType.Yoyo);

        //How to do the same as DOMove using DOTween.To()
        DOTween.To(() => cubeB.position, x => cubeB.position = x, new Vector3(-2f, 2f, 0f), 1f).SetRelative().SetLoops(-1,LoopType.Yoyo);
    }
}
