/*
 * Writes _value every frame into the float shader property named _shaderVariable on this
 * renderer's own material. Start caches the material and the property id so Update needs no
 * lookups.
 */
using UnityEngine;

[RequireComponent(typeof(Renderer))]
public class ShaderFloatAnimator : MonoBehaviour {

    public string _shaderVariable;
    public float _value;

    private Material _material;
    private int _shaderVariableId;

    void Start () {
        Renderer renderer = GetComponent<Renderer>();
        _material = renderer.material;
        _shaderVariableId = Shader.PropertyToID(_shaderVariable);
    }

    void Update () {
        _material.SetFloat(_shaderVariableId, _value);
    }

    void OnDestroy () {
        // The material instance made at Start belongs to this object alone.
        Destroy(_material);
    }
}
