/*
 * Sends Damage up the hit collider's hierarchy when this trigger touches a non-trigger collider
 * tagged Enemy, IceGigant (only while LevelManager.torchCounter is 1) or Kyle.
 */
using UnityEngine;

public class attackTriggerAislinn : MonoBehaviour
{
    public int dmg = 50;
    public int dmgKyle = 50;
    void OnTriggerEnter2D(Collider2D col) 
    { 
         
        if (!col.isTrigger && col.CompareTag("Enemy"))
            col.SendMessageUpwards("Damage", dmg);

        if (!col.isTrigger && col.CompareTag("IceGigant") && LevelManager.torchCounter == 1)
            col.SendMessageUpwards("Damage", dmg);

        if (!col.isTrigger && col.CompareTag("Kyle") )
            col.SendMessageUpwards("Damage", dmg);

            // A Kyle hit while LevelManager.kyleOrbe is 1 matches both Kyle checks and sends
            // Damage twice: dmg, then dmgKyle.
            if (!col.isTrigger && col.CompareTag("Kyle")  && LevelManager.kyleOrbe == 1)
            col.SendMessageUpwards("Damage", dmgKyle);


    }

}
