/*
 * Names the three coordinate axes X, Y and Z as enum values.
 */
using System.Xml.Serialization;
using UnityEngine;

public enum ConstraintAxis
{
    X,
    Y,
    Z
}
