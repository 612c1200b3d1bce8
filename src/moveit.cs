/*
 * Each physics step moves the object backward along its own axis at speed units per second;
 * holding A or D turns it about its vertical axis at 30 degrees per second.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class moveit : MonoBehaviour
{
    public float speed = 5;

    public virtual void Start()
    {
    }

    public virtual void FixedUpdate()
    {
        transform.Translate(Vector3.back * speed * Time.deltaTime);
        if (Input.GetKey("a"))
        {
            transform.Rotate(Vector3.down * Time.deltaTime * 30);
        }
        if (Input.GetKey("d"))
        {
            transform.Rotate(Vector3.up * Time.deltaTime * 30);
        }
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
