/*
 * Fires rigidbody projectiles on left click and tracks rounds and reloads. Each shot spends one
 * round. When the magazine is empty, R refills it to 5 and spends one reload. OnGUI shows rounds
 * and reloads in English or Portuguese.
 */
using UnityEngine;

public class Tiro : MonoBehaviour
{

    public Transform arma;
    public Transform faiscaP;
    public GameObject faiscaI;
    public Rigidbody projectile;
    public int speed=20;
    public int qtsR=5;
    public int ammo=5;
    public int recar=20;
    public GUISkin perSkin;
    public bool poderA;
    public AudioClip tirosom;
    public AudioClip relosom;

     
    public void Start()
    {
    qtsR=5;
    poderA=true;
    }

   

    public void Update()
    {
    	bool sim =true;
	// Shots need ammo and poderA, so no shot fires once the reloads run out.
	if (Input.GetMouseButtonDown(0) && ammo > 0&&poderA==sim)
        {
        	
            arma.animation.Play("tiro");
            
            audio.PlayOneShot(tirosom);
            ammo--;
            Rigidbody shots =(Rigidbody) Instantiate(projectile, transform.position, transform.rotation);
            // Speed is applied along this object's local forward axis and converted to world
            // space.
            shots.velocity = transform.TransformDirection(new Vector3(0, 0, speed));
            
            // Keeps the new projectile from hitting the shooter's own root collider.
            Physics.IgnoreCollision(shots.collider, transform.root.collider);

        }
        if (ammo < 1)
        {
            // With recar at 0, reloading is disabled and the magazine stays empty.
            if (recar == 0)
                ammo = 0;
            else
            if(Input.GetKeyDown(KeyCode.R)&&poderA==sim)
            {
            
             audio.PlayOneShot(relosom);
            arma.animation.Play("reca");
                qtsR--;
                ammo = 5;

            }
            // qtsR starts at 5, so five reloads bring it to 0. A sixth press takes it to -1 and
            // poderA goes false, and the zeroing below cancels the 5 rounds just given.
            if (qtsR == -1)
                poderA = false;
            
            if (!poderA)
            {
                qtsR = 0;
                ammo = 0;
            }
        }

    }

    public void OnGUI()
    {
    	bool sim=true;
        GUI.skin = perSkin;
        if(traduzir.@bool==sim)
        GUI.Box(new Rect(10, 80, 150, 25), "MUNIÇÃO: " + ammo + "/" + qtsR);
        else
        GUI.Box(new Rect(10, 80, 150, 25), "AMMO: " + ammo + "/" + qtsR);
    }
}
