// Stand-in for QuickRopes 2's AttachOnCollision_QR2. The rope physics is not rebuilt: whether the
// hook holds a load is a plain field.
using UnityEngine;

public class AttachOnCollision_QR2 : MonoBehaviour
{
	public bool BaglantiVarmi;
}
