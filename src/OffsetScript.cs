/*
 * Animates the background by writing offset into the "_QOffset" property of six materials on each
 * frame while MainScript.pause is false. Offset x and y bounce between -10 and 10; mat needs at
 * least six entries.
 */
using UnityEngine;

[System.Serializable]
public class OffsetScript : MonoBehaviour {

 public Vector2 offset;
 public Material[] mat; //material array
 public float direction; //direction of animation => combining the two variables shall give us diagonal animation
 public float direction2;
 public float lastoffset; //offset increments
 public float offsetfrequency; //frequency of animation

 public void Start () {
  direction=0.1f; //combined, they give the diagnonal direction
  direction2=0.1f;
  offsetfrequency=0.025f; //offsetfrequency
  lastoffset=0;

 }

 public void Update () {
  if(!MainScript.pause)
  {
   offset.x=offset.x+direction; //incrementing the offsets, variable because of speed factor in different levels
   offset.y=offset.y+direction2;
   // Starting at 0 and stepping 0.1, x reaches 10 after about 100 frames and then reverses at 0.2
   // per frame.
   if(offset.x >= 10)
    direction=-0.2f;
   if(offset.x <= -10)
    direction=0.2f;
   if(offset.y >= 10)
    direction2=-0.2f;
   if(offset.y <= -10)
    direction2=0.2f;
   mat[0].SetVector("_QOffset", offset); //set the vectors of vector2 type, equal to the offsets we are calculating
   mat[1].SetVector("_QOffset", offset);
   mat[2].SetVector("_QOffset", offset);
   mat[3].SetVector("_QOffset", offset);
   mat[4].SetVector("_QOffset", offset);
   mat[5].SetVector("_QOffset", offset);
   // Clamping happens after the materials are set, so they may get a value slightly past ±10 for
   // one frame.
   offset.x=Mathf.Clamp(offset.x,-10,10);
   offset.y=Mathf.Clamp(offset.y,-10,10);
  }

 }
}
