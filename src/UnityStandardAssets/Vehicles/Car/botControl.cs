/*
 * Drives an AI car toward the object named Ball by calling CarController.Move every physics step,
 * with throttle 1 except during a timed reverse; the left flag is set by a coin flip or flipped by
 * a delayed check of whether the angle to the ball grew.
 */
using System;
using UnityStandardAssets.Vehicles.Car;
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
    [RequireComponent(typeof (CarController))]
    public class botControl : MonoBehaviour
    {
        private CarController m_Car; // the car controller we want to use
		public float v;
		public float h;
		public GameObject ball;
		public bool left;
		public float distance;
		public bool locked;
		public float compare;
		public bool oneoff;
		public bool reverse;

        private void Awake()
        {
			left = false;
            // get the car controller
			ball = GameObject.Find("Ball");
			m_Car = GetComponent<CarController>();
        }
		/// <summary>
		/// Toggles reverse, and switching it on also schedules this method one second later, so one
		/// call while false gives one second of reversing.
		/// </summary>
		public void reverser(){
			if (reverse) {
				reverse = false;
			} else {
				reverse = true;
				Invoke ("reverser",1f);
			}
		}
		public void changeRando(){
			// The integer overload excludes its upper bound, so this returns 1 or 2, each half the
			// time.
			int random = UnityEngine.Random.Range(1, 3);
			if (random == 1) {
				left = true;
			} else {
				left = false;
			}
		}
		public void switchDirection(){
			if (left) {
				left = false;
			} else {
				left = true;
			}
		}
		public void checkAngleIncrease(float angle){	
			compare = angle;
			print ("angle1");
			// checkAgain runs 1.5 seconds later and flips left if the angle to the ball has grown
			// past the one stored here.
			Invoke ("checkAgain", 1.5f);
			
		}
		public void checkAgain(){
			Vector3 directionToTarget = (ball.transform.position - transform.position).normalized;
        	float angle = Vector3.Angle(directionToTarget, transform.forward);
			print("angle2");
			if(angle>compare){
				print("changed");
				switchDirection();
			}
		}
		public void oneofffix(){
			oneoff = true;
		}

        private void FixedUpdate()
        {
			Vector3 directionToTarget = (ball.transform.position - transform.position).normalized;
        	float angle = Vector3.Angle(directionToTarget, transform.forward);
			if(angle>2){
				if(left){
					v = 1f;
				}else{
					v =1f;
				}
			}else{
				v=1f;
			}
			if(locked){
			}
			if (reverse) {
				v=-1f;
			}			
            m_Car.Move(h, v, v, 0f);
        }
    }
}
