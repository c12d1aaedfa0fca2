using UnityEngine;

/// <summary>
/// Whole seconds left on the lit torch, published by Torch.
/// </summary>
public class TorchMaster : MonoBehaviour {

    public static int torch;
}
