/*
 * Static helpers for tweens, component toggles, and sounds and particles that are looked up by
 * object name. Most tween and toggle helpers come in two overloads. One takes a GameObject
 * directly; the other takes a name and calls GameObject.Find each time, which only finds active
 * objects and returns null when nothing matches. The motion, rotation, scale and shake helpers
 * pass a fixed hash of options to iTween, and the toggle helpers fetch one component and set
 * enabled, interactable or sortingOrder. The class keeps no state, and its coroutine helpers do
 * nothing until a MonoBehaviour runs them with StartCoroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ralsanix
{
    public class elnerex
    {

        # region move_y __________________________

        /// <summary>
        /// Bounces the named object's x to pos with easeOutBounce. No time is given, so iTween's
        /// default duration applies, and the Find result is passed straight in, so an unknown name
        /// reaches iTween as null.
        /// </summary>
        public static void HorizontalItween_bounce_x(string name , float pos)
        {
            iTween.MoveTo(GameObject.Find(name), iTween.Hash("x", pos, "easetype", iTween.EaseType.easeOutBounce));
        }


        /// <summary>
        /// Y-axis counterpart of the bounce above, with the same default duration.
        /// </summary>
        public static void VerticalItween_bounce_y(string name, float pos)
        {
            iTween.MoveTo(GameObject.Find(name), iTween.Hash("y", pos, "easetype", iTween.EaseType.easeOutBounce));
        }



# endregion





        # region move________________________

        /// <summary>
        /// Linear move of x and y to val_1 and val_2 over t seconds. Because islocal is true, the
        /// values are relative to the parent, not world coordinates.
        /// </summary>
        public static void move(string str, float val_1, float val_2, float t)
        {
            iTween.MoveTo(GameObject.Find(str).gameObject, iTween.Hash("x", val_1, "y", val_2, "easetype", iTween.EaseType.linear , "time",t ,"islocal",true));
        }

        /// <summary>
        /// Same local move for an object the caller already holds, with no name lookup.
        /// </summary>
        public static void move(GameObject str, float val_1, float val_2, float t)
        {
            iTween.MoveTo(str.gameObject, iTween.Hash("x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t, "islocal", true));
        }


        /// <summary>
        /// Local-space x move over t seconds. In the string overload, .gameObject on a null Find
        /// result throws NullReferenceException before iTween is reached.
        /// </summary>
        public static void move_x(string str, float val,float t)
        {
            iTween.MoveTo(GameObject.Find(str).gameObject, iTween.Hash("x", val, "easetype", iTween.EaseType.linear, "time", t, "islocal", true));
        }

        public static void move_x(GameObject str, float val, float t)
        {
            iTween.MoveTo(str.gameObject, iTween.Hash("x", val, "easetype", iTween.EaseType.linear, "time", t, "islocal", true));
        }


        /// <summary>
        /// Unlike move and move_x, both move_y overloads leave out islocal, so val is a world-space
        /// y position. Mixing move_y with move_x on a child object targets two different frames.
        /// </summary>
        public static void move_y(string str, float val,float t)
        {
            iTween.MoveTo(GameObject.Find(str).gameObject, iTween.Hash("y", val, "easetype", iTween.EaseType.linear,"time",t));
        }
        public static void move_y(GameObject str, float val, float t)
        {
            iTween.MoveTo(str.gameObject, iTween.Hash("y", val,"easetype",iTween.EaseType.linear,"time",t));
        }
        #endregion




        # region Rotate______________
        /// <summary>
        /// Linear turn of the z angle to val degrees over t seconds. RotateTo aims at an absolute
        /// angle, so calling it again with the same val gives no further turn.
        /// </summary>
        public static void rotate(string str, float val, float t)
        {
            iTween.RotateTo(GameObject.Find(str).gameObject, iTween.Hash("z", val,  "easetype", iTween.EaseType.linear , "time" , t));
        }

        public static void rotate(GameObject str, float val, float t)
        {
            iTween.RotateTo(str.gameObject, iTween.Hash("z", val, "easetype", iTween.EaseType.linear, "time", t));
        }

        /// <summary>
        /// Same as rotate, but on the x axis.
        /// </summary>
        public static void rotate_X(string str, float val, float t)
        {
            iTween.RotateTo(GameObject.Find(str).gameObject, iTween.Hash("x", val,  "easetype", iTween.EaseType.linear , "time", t));
        }

        public static void rotate_X(GameObject str, float val, float t)
        {
            iTween.RotateTo(str.gameObject, iTween.Hash("x", val, "easetype", iTween.EaseType.linear, "time", t));
        }



        /// <summary>
        /// Turns z by val using a speed of 700 in place of a time, so the duration grows with the
        /// amount turned. This string overload plays once, while the GameObject overload below
        /// repeats the same turn with looptype loop.
        /// </summary>
        public static void rotate_by(string str, float val)
        {
            iTween.RotateBy(GameObject.Find(str).gameObject, iTween.Hash("z", val, "easetype", iTween.EaseType.linear, "speed" ,700f ));
        }

        public static void rotate_by(GameObject str, float val)
        {
            iTween.RotateBy(str.gameObject, iTween.Hash("z", val, "easetype", iTween.EaseType.linear, "speed", 700f , "looptype", iTween.LoopType.loop));
        }


        /// <summary>
        /// Looping z turn like rotate_by, but the caller sets the speed sp instead of the fixed
        /// 700.
        /// </summary>
        public static void rotate_by_speed(string str, float val,float sp)
        {
            iTween.RotateBy(GameObject.Find(str).gameObject, iTween.Hash("z", val, "easetype", iTween.EaseType.linear, "speed",sp , "looptype", iTween.LoopType.loop));
        }

        public static void rotate_by_speed(GameObject str, float val , float sp)
        {
            iTween.RotateBy(str.gameObject, iTween.Hash("z", val, "easetype", iTween.EaseType.linear, "speed", sp, "looptype", iTween.LoopType.loop));
        }



# endregion





        # region Scale_______________
        /// <summary>
        /// Linear scale of x and y to the absolute values val_1 and val_2 over t seconds.
        /// </summary>
        public static void scale (string str,float val_1 , float val_2 ,float t)
        {
            iTween.ScaleTo(GameObject.Find(str).gameObject, iTween.Hash("x", val_1, "y", val_2,  "easetype", iTween.EaseType.linear , "time", t));
        }

        public static void scale(GameObject str, float val_1, float val_2, float t)
        {
            iTween.ScaleTo(str.gameObject, iTween.Hash("x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t));
        }


        /// <summary>
        /// Single-axis forms of scale, each also taking absolute target values over t seconds.
        /// </summary>
        public static void scale_x(string str, float val, float t)
        {
            iTween.ScaleTo(GameObject.Find(str).gameObject, iTween.Hash("x", val,  "easetype", iTween.EaseType.linear , "time" , t));
        }
        public static void scale_x(GameObject str, float val, float t)
        {
            iTween.ScaleTo(str.gameObject, iTween.Hash("x", val,  "easetype", iTween.EaseType.linear,"time",t));
        }


        public static void scale_y(string str, float val , float t)
        {
            iTween.ScaleTo(GameObject.Find(str).gameObject, iTween.Hash("y", val, "easetype", iTween.EaseType.linear , "time" , t));
        }
        public static void scale_y(GameObject str, float val, float t)
        {
            iTween.ScaleTo(str.gameObject, iTween.Hash("y", val,  "easetype", iTween.EaseType.linear,"time",t));
        }
    #endregion




    # region Shake____________

        /// <summary>
        /// Scale shake on x and y with looptype loop, so each pass of t seconds repeats without end
        /// in this class.
        /// </summary>
        public static void shake(string str, float val_1, float val_2, float t)
        {
            iTween.ShakeScale(GameObject.Find(str).gameObject ,iTween.Hash("x", val_1, "y", val_2 ,   "easetype" , iTween.EaseType.linear , "time", t, "looptype", iTween.LoopType.loop));
        }

        public static void shake(GameObject str, float val_1, float val_2, float t)
        {
            iTween.ShakeScale(str.gameObject, iTween.Hash("x", val_1, "y", val_2,  "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }

        /// <summary>
        /// Single-axis shakes below follow the same looping pattern for x, y and z.
        /// </summary>
        public static void shake_x(string str, float val, float t)
        {
            iTween.ShakeScale(GameObject.Find(str).gameObject, iTween.Hash("x", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }

        public static void shake_x(GameObject str, float val, float t)
        {
            iTween.ShakeScale(str.gameObject, iTween.Hash("x", val,  "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }



        public static void shake_y(string str, float val , float t)
        {
            iTween.ShakeScale(GameObject.Find(str).gameObject ,iTween.Hash("y", val,  "easetype", iTween.EaseType.linear ,"time" , t, "looptype", iTween.LoopType.loop));
        }
        public static void shake_y(GameObject str, float val, float t)
        {
            iTween.ShakeScale(str.gameObject, iTween.Hash("y", val,  "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }
        
        
        public static void shake_z(string str, float val,float t)
        {
            iTween.ShakeScale(GameObject.Find(str).gameObject, iTween.Hash("z", val,  "easetype", iTween.EaseType.linear , "time" ,t , "looptype", iTween.LoopType.loop));
        }
        public static void shake_z(GameObject str, float val, float t)
        {
            iTween.ShakeScale(str.gameObject, iTween.Hash("z", val,  "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }




    #endregion



        #region collider__________________________

        /// <summary>
        /// Enables the object's BoxCollider. If the object has no BoxCollider, GetComponent yields
        /// nothing and setting enabled throws.
        /// </summary>
        public static void col_on(string str)
        {
            GameObject.Find(str).gameObject.GetComponent<BoxCollider>().enabled = true;
        }

        public static void col_on(GameObject str)
        {
            str.gameObject.GetComponent<BoxCollider>().enabled = true;
        }

        /// <summary>
        /// Disables only the BoxCollider; the object stays active and visible.
        /// </summary>
        public static void col_off(string str)
        {
            GameObject.Find(str).gameObject.GetComponent<BoxCollider>().enabled = false;
        }

        public static void col_off(GameObject str)
        {
            str.gameObject.GetComponent<BoxCollider>().enabled = false;
        }


        #endregion




        #region tk2dbtn_________________________________________

        /// <summary>
        /// Sets enabled on the tk2dButton component, which the object must carry.
        /// </summary>
        public static void but_off(string str)
        {
            GameObject.Find(str).gameObject.GetComponent<tk2dButton>().enabled = false;
        }
        public static void but_off(GameObject str)
        {
            str.gameObject.GetComponent<tk2dButton>().enabled = false;
        }

        public static void but_on(string str)
        {
            GameObject.Find(str).gameObject.GetComponent<tk2dButton>().enabled = true;
        }
        public static void but_on(GameObject str)
        {
            str.gameObject.GetComponent<tk2dButton>().enabled = true;
        }


        #endregion




        #region sprite renderer

        /// <summary>
        /// Shows or hides by toggling only the SpriteRenderer. The GameObject stays active, so its
        /// scripts and colliders keep running while it is hidden.
        /// </summary>
        public static void sprite_on(string str)
        {
            GameObject.Find(str).gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        public static void sprite_on(GameObject str)
        {
            str.gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }

        public static void sprite_off(string str)
        {
            GameObject.Find(str).gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }
        public static void sprite_off(GameObject str)
        {
            str.gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }



        /// <summary>
        /// Sets SpriteRenderer.sortingOrder, the same effect as sorting_order further down. Within
        /// one sorting layer, higher values draw on top.
        /// </summary>
        public static void layer(string str,int n)
        {
            GameObject.Find(str).gameObject.GetComponent<SpriteRenderer>().sortingOrder = n;
        }
        public static void layer(GameObject str, int n)
        {
            str.gameObject.GetComponent<SpriteRenderer>().sortingOrder = n;
        }



        #endregion





        #region animator

        /// <summary>
        /// Turns the Animator component off or on without touching the GameObject's active state.
        /// </summary>
        public static void animator_off(string str)
        {
            GameObject.Find(str).gameObject.GetComponent<Animator>().enabled = false;
        }
        public static void animator_off(GameObject str)
        {
            str.gameObject.GetComponent<Animator>().enabled = false;
        }

        public static void animator_on(string str)
        {
            GameObject.Find(str).gameObject.GetComponent<Animator>().enabled = true;
        }
        public static void animator_on(GameObject str)
        {
            str.gameObject.GetComponent<Animator>().enabled = true;
        }



        

        #endregion




       #region particles

        //dont call with utility function
        public static IEnumerator particles_1()
        {
            // Starts the particle_1 sound and particles_set_1 together, then plays the shared
            // last_2 (1) system 2 s later. elnerex is not a MonoBehaviour, so the caller must hand
            // this to StartCoroutine; calling it plainly only builds the enumerator.
            GameObject.Find("particle_1").GetComponent<AudioSource>().Play();
            GameObject.Find("particles_set_1").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(2f);
            GameObject.Find("last_2 (1)").GetComponent<ParticleSystem>().Play();
        }

        //dont call with utility function
        public static IEnumerator particles_2()
        {
            // Same sequence, using the particles_3 sound and particles_set_2, again followed by
            // last_2 (1) after 2 s.
            GameObject.Find("particles_3").GetComponent<AudioSource>().Play();
            GameObject.Find("particles_set_2").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(2f);
            GameObject.Find("last_2 (1)").GetComponent<ParticleSystem>().Play();
        }


        /// <summary>
        /// No delay: plays the particles_3 sound and last_2 (1) together, without a particle set.
        /// </summary>
        public static void particles_3()
        {
            GameObject.Find("particles_3").GetComponent<AudioSource>().Play();
            GameObject.Find("last_2 (1)").GetComponent<ParticleSystem>().Play();
        }



        /// <summary>
        /// Plays or stops the AudioSource on the named object. Play on a source that is already
        /// playing restarts its clip from the beginning.
        /// </summary>
        public static void sound_play(string str)
        {
            GameObject.Find(str).GetComponent<AudioSource>().Play();
        }
        public static void sound_stop(string str)
        {
            GameObject.Find(str).GetComponent<AudioSource>().Stop();
        }


        #endregion




        #region sounds



        /// <summary>
        /// Each of these eight helpers plays one fixed voice clip by object name; appericiate below
        /// picks among the same eight at random.
        /// </summary>
        public static void amazing()
        {
            GameObject.Find("Amazing").GetComponent<AudioSource>().Play();
        }

        public static void amazing_u()
        {
            GameObject.Find("Amazing you did it").GetComponent<AudioSource>().Play();
        }

        public static void fantastic()
        {
            GameObject.Find("Fantastic").GetComponent<AudioSource>().Play();
        }
        public static void good_job()
        {
            GameObject.Find("Great job").GetComponent<AudioSource>().Play();
        }
        public static void nice()
        {
            GameObject.Find("Nice work").GetComponent<AudioSource>().Play();
        }
        public static void very_good()
        {
            GameObject.Find("Very good").GetComponent<AudioSource>().Play();
        }

        public static void outstanding()
        {
            GameObject.Find("Outstanding").GetComponent<AudioSource>().Play();
        }


        public static void splendid()
        {
            GameObject.Find("Splendid").GetComponent<AudioSource>().Play();
        }




        

        /// <summary>
        /// click_1 to click_6 play fixed clips. Random values 13 to 18 in click below reach these
        /// same six objects.
        /// </summary>
        public static void click_1()
        {
            GameObject.Find("click_1").GetComponent<AudioSource>().Play();
        }

        public static void click_2()
        {
            GameObject.Find("click_2").GetComponent<AudioSource>().Play();
        }

        public static void click_3()
        {
            GameObject.Find("click_3").GetComponent<AudioSource>().Play();
        }
        public static void click_4()
        {
            GameObject.Find("click_4").GetComponent<AudioSource>().Play();
        }
        public static void click_5()
        {
            GameObject.Find("click_5").GetComponent<AudioSource>().Play();
        }
        public static void click_6()
        {
            GameObject.Find("click_6").GetComponent<AudioSource>().Play();
        }

        /// <summary>
        /// Reuses one shared Hit_03 particle object: it is moved to the target's world position and
        /// then played, so every hit uses that single object.
        /// </summary>
        public static void hit(string ob)
        {
            GameObject.Find("Hit_03").transform.position = GameObject.Find(ob).gameObject.transform.position;
            GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        }

        /// <summary>
        /// Same as the string overload, but the target position comes from the passed object with
        /// no lookup.
        /// </summary>
        public static void hit(GameObject ob)
        {
            GameObject.Find("Hit_03").transform.position = ob.gameObject.transform.position;
            GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        }



        #endregion




        /// <summary>
        /// Scales toward 0.8 over 0.5 s with pingPong, so the object pulses between its current
        /// scale and 0.8 without end. pop_Stop then scales it to 1 over 0.1 s.
        /// </summary>
        public static void pop_up(string str)
        {
            iTween.ScaleTo(GameObject.Find(str), iTween.Hash("x", .8f, "y", .8f, "easetype", iTween.EaseType.linear, "time", .5f, "looptype", iTween.LoopType.pingPong));
        }
        public static void pop_up(GameObject str)
        {
            iTween.ScaleTo(str, iTween.Hash("x", .8f, "y", .8f, "easetype", iTween.EaseType.linear, "time", .5f, "looptype", iTween.LoopType.pingPong));
        }


        public static void pop_Stop(string str)
        {
            iTween.ScaleTo(GameObject.Find(str), iTween.Hash("x", 1f, "y", 1f, "easetype", iTween.EaseType.linear, "time", .1f));
        }

        public static void pop_Stop(GameObject str)
        {
            iTween.ScaleTo(str, iTween.Hash("x", 1f, "y", 1f, "easetype", iTween.EaseType.linear, "time", .1f));
        }


        /// <summary>
        /// Moves along the nodes of the iTweenPath registered under path_name, linearly over t
        /// seconds. islocal is not set, so the nodes are used as world positions.
        /// </summary>
        public static void move_path(GameObject obj,string path_name , float t)
        {
           
            iTween.MoveTo(obj.gameObject, iTween.Hash("path", iTweenPath.GetPath(path_name), "easetype", iTween.EaseType.linear, "time", t));
           
        }
        public static void move_path(string obj,string path_name, float t)
        {
            iTween.MoveTo(GameObject.Find(obj), iTween.Hash("path", iTweenPath.GetPath(path_name), "easetype", iTween.EaseType.linear, "time", t));

        }


        /// <summary>
        /// The target is ob2's world position, read once at the call. If ob2 moves during the t
        /// seconds, ob still heads for the old spot.
        /// </summary>
        public static void move_to(GameObject ob ,GameObject ob2 , float t)
        {
            
            iTween.MoveTo(ob,iTween.Hash
                ("position" , ob2.gameObject.transform.position , "easetype" , iTween.EaseType.linear , "time" ,t));
        }

        public static void move_to(string ob, string ob2, float t)
        {

            iTween.MoveTo( GameObject.Find(ob), iTween.Hash
                ("position", GameObject.Find(ob2).gameObject.transform.position, "easetype", iTween.EaseType.linear, "time", t));
        }


        /// <summary>
        /// Springs obj to y 1 over 1 s, waits 2 s from the start (about 1 s at rest), then springs
        /// it to y 4 over 1 s. Like particles_1, it only runs when started through StartCoroutine.
        /// </summary>
        public static IEnumerator call_out_fun(GameObject obj)
        {
            iTween.MoveTo(obj, iTween.Hash
                ("y", 1f, "easetype", iTween.EaseType.spring, "time", 1f));
            yield return new WaitForSeconds(2f);
            iTween.MoveTo(obj, iTween.Hash
                ("y", 4f, "easetype", iTween.EaseType.spring, "time", 1f));

        }


        /// <summary>
        /// Same effect as layer; the object must have a SpriteRenderer.
        /// </summary>
        public static void sorting_order(GameObject obj ,int sort_val)
        {
            obj.GetComponent<SpriteRenderer>().sortingOrder = sort_val;
        }
        public static void sorting_order(string obj, int sort_val)
        {
            GameObject.Find(obj).GetComponent<SpriteRenderer>().sortingOrder = sort_val;
        }


        /// <summary>
        /// Play and Stop act on the object's ParticleSystem. By default, Stop ends emission but
        /// lets live particles finish instead of clearing them at once.
        /// </summary>
        public static void particle_play(GameObject obj)
        {
            obj.GetComponent<ParticleSystem>().Play();
        }

        public static void particle_stop(GameObject obj)
        {
            obj.GetComponent<ParticleSystem>().Stop();
        }


        public static void particle_play(string obj)
        {
            GameObject.Find(obj).GetComponent<ParticleSystem>().Play();
        }

        public static void particle_stop(string obj)
        {
            GameObject.Find(obj).GetComponent<ParticleSystem>().Stop();
        }











        /// <summary>
        /// Same pulse as pop_up but toward 0.4, and pop_Stop_can returns to 0.5, so this pair
        /// matches an object that rests at scale 0.5.
        /// </summary>
        public static void pop_up_can(string str)
        {
            iTween.ScaleTo(GameObject.Find(str), iTween.Hash("x", .4f, "y", .4f, "easetype", iTween.EaseType.linear, "time", .5f, "looptype", iTween.LoopType.pingPong));
        }
        public static void pop_up_can(GameObject str)
        {
            iTween.ScaleTo(str, iTween.Hash("x", .4f, "y", .4f, "easetype", iTween.EaseType.linear, "time", .5f, "looptype", iTween.LoopType.pingPong));
        }


        public static void pop_Stop_can(string str)
        {
            iTween.ScaleTo(GameObject.Find(str), iTween.Hash("x", .5f, "y", .5f, "easetype", iTween.EaseType.linear, "time", .1f));
        }

        public static void pop_Stop_can(GameObject str)
        {
            iTween.ScaleTo(str, iTween.Hash("x", .5f, "y", .5f, "easetype", iTween.EaseType.linear, "time", .1f));
        }





        /// <summary>
        /// Sets UnityEngine.UI.Button.interactable. A non-interactable button ignores clicks but
        /// stays visible.
        /// </summary>
        public static void canvas_interratable(string str)
        {
            GameObject.Find(str).GetComponent<UnityEngine.UI.Button>().interactable = true;
        }
        public static void canvas_interratable(GameObject str)
        {
            str.GetComponent<UnityEngine.UI.Button>().interactable = true;
        }

        public static void canvas_non_interratable(string str)
        {
            GameObject.Find(str).GetComponent<UnityEngine.UI.Button>().interactable = false;
        }
        public static void canvas_non_interratable(GameObject str)
        {
            str.GetComponent<UnityEngine.UI.Button>().interactable = false;
        }





        /// <summary>
        /// Random.Range with int arguments excludes the upper bound, so the values run 1 to 18 and
        /// each value has exactly one branch: 1 to 11 play click-1 to click-11, 12 plays Click-12,
        /// and 13 to 18 play click_1 to click_6. The names differ in dash, underscore and capital
        /// letter, and each must match a scene object exactly.
        /// </summary>
        public static void click()
        {
            int rand_click_sound_val = UnityEngine.Random.Range(1, 19);

            if (rand_click_sound_val == 1)
            {
                GameObject.Find("click-1").GetComponent<AudioSource>().Play();
            }
            else if (rand_click_sound_val == 2)
            {
                GameObject.Find("click-2").GetComponent<AudioSource>().Play();
            }
            else if (rand_click_sound_val == 3)
            {
                GameObject.Find("click-3").GetComponent<AudioSource>().Play();
            }
            else if (rand_click_sound_val == 4)
            {
                GameObject.Find("click-4").GetComponent<AudioSource>().Play();
            }
            else if (rand_click_sound_val == 5)
            {
                GameObject.Find("click-5").GetComponent<AudioSource>().Play();
            }
            else if (rand_click_sound_val == 6)
            {
                GameObject.Find("click-6").GetComponent<AudioSource>().Play();
            }
            else if (rand_click_sound_val == 7)
            {
                GameObject.Find("click-7").GetComponent<AudioSource>().Play();
            }
            else if (rand_click_sound_val == 8)
            {
                GameObject.Find("click-8").GetComponent<AudioSource>().Play();
            }
            else if (rand_click_sound_val == 9)
            {
                GameObject.Find("click-9").GetComponent<AudioSource>().Play();
            }
            else if (rand_click_sound_val == 10)
            {
                GameObject.Find("click-10").GetComponent<AudioSource>().Play();
            }
            else if (rand_click_sound_val == 11)
            {
                GameObject.Find("click-11").GetComponent<AudioSource>().Play();
            }
            else if (rand_click_sound_val == 12)
            {
                GameObject.Find("Click-12").GetComponent<AudioSource>().Play();
            }
            else if (rand_click_sound_val == 13)
            {
                GameObject.Find("click_1").GetComponent<AudioSource>().Play();
            }
            else if (rand_click_sound_val == 14)
            {
                GameObject.Find("click_2").GetComponent<AudioSource>().Play();
            }
            else if (rand_click_sound_val == 15)
            {
                GameObject.Find("click_3").GetComponent<AudioSource>().Play();
            }
            else if (rand_click_sound_val == 16)
            {
                GameObject.Find("click_4").GetComponent<AudioSource>().Play();
            }
            else if (rand_click_sound_val == 17)
            {
                GameObject.Find("click_5").GetComponent<AudioSource>().Play();
            }
            else if (rand_click_sound_val == 18)
            {
                GameObject.Find("click_6").GetComponent<AudioSource>().Play();
            }
        }


















        /// <summary>
        /// Range(1, 9) yields 1 to 8, so each of the eight branches has a 1-in-8 chance. They cover
        /// the same eight clips that the single-clip helpers above play.
        /// </summary>
        public static void appericiate()
        {
            int rand_appreciate = UnityEngine.Random.Range(1, 9);

            if (rand_appreciate == 1)
            {
                GameObject.Find("Amazing you did it").GetComponent<AudioSource>().Play();
            }
            else if (rand_appreciate == 2)
            {
                GameObject.Find("Amazing").GetComponent<AudioSource>().Play();
            }
            else if (rand_appreciate == 3)
            {
                GameObject.Find("Fantastic").GetComponent<AudioSource>().Play();
            }
            else if (rand_appreciate == 4)
            {
                GameObject.Find("Great job").GetComponent<AudioSource>().Play();
            }
            else if (rand_appreciate == 5)
            {
                GameObject.Find("Nice work").GetComponent<AudioSource>().Play();
            }
            else if (rand_appreciate == 6)
            {
                GameObject.Find("Outstanding").GetComponent<AudioSource>().Play();
            }
            else if (rand_appreciate == 7)
            {
                GameObject.Find("Splendid").GetComponent<AudioSource>().Play();
            }
            else if (rand_appreciate == 8)
            {
                GameObject.Find("Very good").GetComponent<AudioSource>().Play();
            }
        }



    }
}
