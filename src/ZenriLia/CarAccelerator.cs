/*
 * Holds CarSpecs; only the CarSpecs constructor is public.
 */
using UnityEngine;

namespace ZenriLia
{
    public class CarAccelerator
    {
        CarSpecs _carSpecs;
        public CarAccelerator(CarSpecs carSpecs)
        {

        }
        CarAccelerator()
        {

        }
    }
}
