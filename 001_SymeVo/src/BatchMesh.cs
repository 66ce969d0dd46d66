using UnityEngine;

/// <summary>
/// Draws _instanceCount copies of one mesh in a single batch: each copy's matrix goes into the material's
/// "_Matrices" array, which the shader indexes by the copy's number.
/// </summary>
[RequireComponent(typeof(MeshRenderer))]
public class BatchMesh : MonoBehaviour
{
    public int _instanceCount = 10;

    Matrix4x4[] _matrices;
    Material _material;
    int _matricesID;

    void Awake()
    {
        _matrices = new Matrix4x4[_instanceCount];
        for (int i = 0; i < _matrices.Length; i++)
        {
            _matrices[i] = Matrix4x4.identity;
        }
        _matricesID = Shader.PropertyToID("_Matrices");
        _material = GetComponent<MeshRenderer>().material;
    }

    public void SetMatrix(int index, Matrix4x4 matrix)
    {
        _matrices[index] = matrix;
    }

    void LateUpdate()
    {
        if (_material != null)
        {
            _material.SetMatrixArray(_matricesID, _matrices);
        }
    }
}
