using DG.Tweening;
using UnityEngine;

/// <summary>
/// Makes a transform grow from half scale back to its current scale over 0.3 seconds, with an
/// overshoot ease.
/// </summary>
public static class UIPanelScale
{
    public static void PnaelClose(this Transform transform)
    {
        transform.DOScale(new Vector3(0.5f, 0.5f, 1f), .3f).From().SetEase(Ease.OutBack);
    }
}
