using UnityEngine;

/// <summary>
/// Needs a Camera on the same GameObject; the distances are set only once, in Start.
/// </summary>
[System.Serializable]
public class DistanceCull : UnityEngine.MonoBehaviour
{
    public float distance;
	//distance for layers to start being culled

    public float layer;
	//The layer choosen in the inspector

    //When Game Starts.
    public virtual void Start()
    {
        // The layer float is truncated to an index, so 8.7 selects layer 8; a value below 0 or
        // above 31 throws and the camera keeps its old distances.
        float[] i;

        // Every other entry stays 0, and a 0 entry means that layer is culled at the camera's far
        // clip plane.
        i =
            new float[
                32
            ];
	//Array made. Size = 32 (or however many layers there are)!

        i[
            (int)layer
        ]
            =
            distance;
	//distance set at the "i" index, with the index being the layer choosen in inspector.

        gameObject.GetComponent<Camera>().layerCullDistances = i;
    }

    public virtual void Main()
    {
        return;
    }
}

[System.Serializable]
public class DistanceCull_2Layers : UnityEngine.MonoBehaviour
{
    public float distance1;

    public float layer1;

    public float distance2;

    public float layer2;

    //When Game Starts.
    public virtual void Start()
    {
        float[] i;

        i =
            new float[
                32
            ];

        i[
            (int)layer1
        ]
            =
            distance1;

        // If layer2 equals layer1, this write replaces distance1.
        i[
            (int)layer2
        ]
            =
            distance2;

        gameObject.GetComponent<Camera>().layerCullDistances = i;
    }

    public virtual void Main()
    {
        return;
    }
}

[System.Serializable]
public class DistanceCull_ThreeLayers : UnityEngine.MonoBehaviour
{
    public float distance1;

    public float layer1;

    public float distance2;

    public float layer2;

    public float distance3;

    public float layer3;

    //When Game Starts.
    public virtual void Start()
    {
        float[] i;

        i =
            new float[
                32
            ];

        i[
            (int)layer1
        ]
            =
            distance1;

        i[
            (int)layer2
        ]
            =
            distance2;

        // As above, a repeated layer keeps only the last distance written.
        i[
            (int)layer3
        ]
            =
            distance3;

        gameObject.GetComponent<Camera>().layerCullDistances = i;
    }

    public virtual void Main()
    {
        return;
    }
}
