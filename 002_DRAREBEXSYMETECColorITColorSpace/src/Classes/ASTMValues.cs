/*
 * Holds a fixed lookup table that maps integer wavelengths from 400 to 700 to XYZ triples, chosen
 * once by the constructor from an illuminant-and-observer pair and a wavelength increment. The
 * constructor stores both settings and then, through a nested switch, calls at most one of sixteen
 * private loaders, each of which fills the shared dictionary with hard-coded entries: thirty-one
 * keys spaced by 10 or sixteen keys spaced by 20. After construction the table is only read.
 * GetXYZ looks up one wavelength and returns null when it is absent, and WaveLengths lists the
 * 400-to-700 steps a caller can walk to pair each wavelength with its triple. Nothing reloads the
 * table later, so the loaded values stay tied to the arguments of the constructor call.
 */
using System;
using System.Collections.Generic;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Constants;

namespace DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Classes
{
    /// <summary>
    /// Wave Lengths and XYZ tri-stimulus values based upon the Illuminant and Observer pair
    /// </summary>
    [Serializable()]
    public class ASTMValues
    {
        /// <summary>
        /// Holder of all the XYZ values by wave length.
        /// </summary>
        private Dictionary<int, XYZ> _ASTMValues = new Dictionary<int, XYZ>();

        /// <summary>
        /// Get/Set the Illuminant and Observer used in the calculations.
        /// </summary>
        public ColorMathConstants.IlluminantAndObserver IlluminantAndObserver
        {
            // Returns whatever the constructor or the setter last stored; it is not read back from
            // the loaded table.
            get { return _IlluminantAndObserver; }
            // Setting this only replaces the stored pair and never reloads the dictionary, so
            // after a change this property no longer describes the values GetXYZ returns, which
            // still come from the pair given to the constructor.
            set { _IlluminantAndObserver = value; }
        }
        /// <summary>
        /// The constructor overwrites this default with its argument before choosing a loader, so
        /// the default is only the field's value until that assignment runs.
        /// </summary>
        ColorMathConstants.IlluminantAndObserver _IlluminantAndObserver = ColorMathConstants.IlluminantAndObserver.A_2Degrees;

        /// <summary>
        /// Wave length increment used in the calculations.
        /// </summary>
        ColorMathConstants.WaveLengthIncrement _WaveLengthIncrement = ColorMathConstants.WaveLengthIncrement.nm10;

        /// <summary>
        /// Retreive the XYZ values for the wave length.
        /// </summary>
        /// <param name="waveLength">400-700</param>
        /// <returns>XYZ or null</returns>
        public XYZ GetXYZ(int waveLength)
        {
            // Null is the result for any wavelength the loaded table lacks, for example 405 in a
            // 10 nm table or 410 in a 20 nm table. It is also the result for every wavelength when
            // no loader ran and the dictionary is empty.
            XYZ xyz = null;

            // Checking for the key first keeps the indexer below from throwing
            // KeyNotFoundException on a missing wavelength, so absent keys become a null result
            // instead of an exception.
            if (_ASTMValues.ContainsKey(waveLength))
            {
                // Hands back the stored instance itself, since XYZ is a reference type (the local
                // can hold null). If XYZ lets callers change its values, such a change shows up in
                // every later lookup of the same wavelength.
                xyz = _ASTMValues[waveLength];
            }

            return xyz;
        }

        /// <summary>
        /// Retrieves the  wave length range for the ASTM values that were loaded at create.
        /// </summary>
        /// <returns></returns>
        public List<int> WaveLengths()
        {
            // Casts the increment enum to int and uses that number as the step. The result matches
            // the loaded keys only if the enum member's integer value equals the spacing of the
            // loaded table; any listed wavelength without an entry makes GetXYZ return null for
            // it.
            return WaveLengths((int)_WaveLengthIncrement);
        }

        /// <summary>
        /// Retrieves the wave lengths in the range of 400 to 700 with the given interval.
        /// </summary>
        /// <param name="waveLengthIncrement"></param>
        /// <returns></returns>
        public List<int> WaveLengths(int waveLengthIncrement)
        {
            // A new list is built on every call, so a caller may add to or remove from it without
            // affecting this object or other callers.
            List<int> waveLengths = new List<int>();

            // Both ends are inclusive, but 700 appears only when 300 is a multiple of the step: a
            // step of 10 gives 31 values, 20 gives 16, and 7 gives 43 values ending at 694,
            // because 400 + 42 × 7 = 694 and the next step would pass 700. The step must be
            // positive, since i changes only by it and the loop stops only once i exceeds 700.
            for (int i = 400; i <= 700; i = i + waveLengthIncrement)
            {
                waveLengths.Add(i);
            }

            return waveLengths;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="illuminantAndObserver">Pair used to load the ASTM constants.</param>
        /// <param name="waveLengthIncrement">Wave length increment used to load the ASTM constants.</param>
        public ASTMValues(ColorMathConstants.IlluminantAndObserver illuminantAndObserver, ColorMathConstants.WaveLengthIncrement waveLengthIncrement)
        {
            // Both settings are stored before the switch runs, and the switch tests these fields
            // rather than the parameters, so these assignments must stay ahead of it for the
            // chosen loader to match the arguments.
            _IlluminantAndObserver = illuminantAndObserver;
            // The increment field has no setter, so apart from its default this is the only place
            // it is assigned, and WaveLengths() always uses the value given here.
            _WaveLengthIncrement = waveLengthIncrement;

            // The outer switch picks the illuminant-and-observer pair and each inner switch picks
            // the spacing. Neither level has a default case, so a pair not listed below, or an
            // increment other than nm10 or nm20, loads nothing: the dictionary stays empty, no
            // error is raised, and every GetXYZ call returns null.
            switch (_IlluminantAndObserver)
            {
                // Each case runs one loader on the still-empty dictionary. The break statements
                // keep control from reaching a second loader, which would throw ArgumentException
                // from Dictionary.Add on the first repeated wavelength key.
                case ColorMathConstants.IlluminantAndObserver.A_2Degrees:
                    // The same two-way choice between nm10 and nm20 repeats for every pair below;
                    // only the loader that gets called differs.
                    switch (_WaveLengthIncrement)
                    {
                        case ColorMathConstants.WaveLengthIncrement.nm10:
                            LoadA_2DegreeValues10nm();
                            break;
                        case ColorMathConstants.WaveLengthIncrement.nm20:
                            LoadA_2DegreeValues20nm();
                            break;
                    }
                    break;
                case ColorMathConstants.IlluminantAndObserver.D65_2Degrees:
                    switch (_WaveLengthIncrement)
                    {
                        case ColorMathConstants.WaveLengthIncrement.nm10:
                            LoadD65_2DegreeValuesAt10nm();
                            break;
                        case ColorMathConstants.WaveLengthIncrement.nm20:
                            LoadD65_2DegreeValuesAt20nm();
                            break;
                    }
                    break;
                case ColorMathConstants.IlluminantAndObserver.F_2Degrees:
                    switch (_WaveLengthIncrement)
                    {
                        case ColorMathConstants.WaveLengthIncrement.nm10:
                            LoadF_2DegreeValues10nm();
                            break;
                        case ColorMathConstants.WaveLengthIncrement.nm20:
                            LoadF_2DegreeValues20nm();
                            break;
                    }
                    break;
                case ColorMathConstants.IlluminantAndObserver.A_10Degrees:
                    switch (_WaveLengthIncrement)
                    {
                        case ColorMathConstants.WaveLengthIncrement.nm10:
                            LoadA_10DegreeValues10nm();
                            break;
                        case ColorMathConstants.WaveLengthIncrement.nm20:
                            LoadA_10DegreeValues20nm();
                            break;
                    }
                    break;
                case ColorMathConstants.IlluminantAndObserver.D65_10Degrees:
                    switch (_WaveLengthIncrement)
                    {
                        case ColorMathConstants.WaveLengthIncrement.nm10:
                            LoadD65_10DegreeValues10nm();
                            break;
                        case ColorMathConstants.WaveLengthIncrement.nm20:
                            LoadD65_10DegreeValues20nm();
                            break;
                    }
                    break;
                case ColorMathConstants.IlluminantAndObserver.F_10Degrees:
                    switch (_WaveLengthIncrement)
                    {
                        case ColorMathConstants.WaveLengthIncrement.nm10:
                            LoadF_10DegreeValues10nm();
                            break;
                        case ColorMathConstants.WaveLengthIncrement.nm20:
                            LoadF_10DegreeValues20nm();
                            break;
                    }
                    break;
                // The D50 cases come after F_10Degrees, but case order does not change the
                // outcome, since each enum value matches only its own label.
                case ColorMathConstants.IlluminantAndObserver.D50_10Degrees:
                    switch (_WaveLengthIncrement)
                    {
                        case ColorMathConstants.WaveLengthIncrement.nm10:
                            LoadD50_10DegreeValues10nm();
                            break;
                        case ColorMathConstants.WaveLengthIncrement.nm20:
                            LoadD50_10DegreeValues20nm();
                            break;
                    }
                    break;
                case ColorMathConstants.IlluminantAndObserver.D50_2Degrees:
                    switch (_WaveLengthIncrement)
                    {
                        case ColorMathConstants.WaveLengthIncrement.nm10:
                            LoadD50_2DegreeValues10nm();
                            break;
                        case ColorMathConstants.WaveLengthIncrement.nm20:
                            LoadD50_2DegreeValues20nm();
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Fills the table with 31 entries, one for each 10 nm step from 400 to 700, which are the
        /// keys WaveLengths produces with a step of 10. Keys go in ascending order, though lookups
        /// do not depend on that order. Dictionary.Add throws on a key already present, so this
        /// method must only run on an empty table, as the constructor's single call ensures.
        /// </summary>
        private void LoadA_2DegreeValues10nm()
        {
            // First and lowest key; any wavelength below 400 has no entry, so GetXYZ returns null
            // for it.
            _ASTMValues.Add(400, new XYZ(0.0195225507879681, 0.000540246688472073, 0.092565008119437));
            _ASTMValues.Add(410, new XYZ(0.0713344280370971, 0.00198378896632699, 0.340031265798528));
            _ASTMValues.Add(420, new XYZ(0.26169403413116, 0.00778967209796577, 1.25725307661168));
            _ASTMValues.Add(430, new XYZ(0.649671315129646, 0.0265452175255509, 3.17078046581063));
            _ASTMValues.Add(440, new XYZ(0.927245200232407, 0.061234178262735, 4.65129493372582));
            _ASTMValues.Add(450, new XYZ(1.03177254723289, 0.11661914573126, 5.43847248267958));
            _ASTMValues.Add(460, new XYZ(1.01992563212147, 0.210438576091087, 5.85440118685404));
            _ASTMValues.Add(470, new XYZ(0.776828848153645, 0.361772566569506, 5.12016737324201));
            _ASTMValues.Add(480, new XYZ(0.427967587768421, 0.622083375696005, 3.63776969127036));
            _ASTMValues.Add(490, new XYZ(0.160075213783794, 1.04026385414886, 2.32626641511857));
            _ASTMValues.Add(500, new XYZ(0.0272072144329047, 1.79345515547515, 1.51027802566328));
            _ASTMValues.Add(510, new XYZ(0.0569885797164663, 3.08228554810565, 0.969418635606987));
            _ASTMValues.Add(520, new XYZ(0.425455935262044, 4.77435931778174, 0.526188125172998));
            _ASTMValues.Add(530, new XYZ(1.2147775010234, 6.32711906877443, 0.309456310834722));
            _ASTMValues.Add(540, new XYZ(2.31510472067447, 7.60540600386862, 0.161834110983787));
            _ASTMValues.Add(550, new XYZ(3.7355454272237, 8.57465025685958, 0.0754089890265563));
            _ASTMValues.Add(560, new XYZ(5.51436063615224, 9.22924950878297, 0.0361749478233704));
            _ASTMValues.Add(570, new XYZ(7.57678961660476, 9.46477327779521, 0.0208781763480777));
            _ASTMValues.Add(580, new XYZ(9.72621044196994, 9.23475181110319, 0.0175141950839909));
            _ASTMValues.Add(590, new XYZ(11.5882758568446, 8.54752491828061, 0.0124204457200907));
            _ASTMValues.Add(600, new XYZ(12.71405408162, 7.5527849044457, 0.00957563854763322));
            _ASTMValues.Add(610, new XYZ(12.6798293345094, 6.36141447761644, 0.0042999620723451));
            _ASTMValues.Add(620, new XYZ(11.3825294904009, 5.07548041826997, 0.00253107947367794));
            _ASTMValues.Add(630, new XYZ(8.98780922502232, 3.70761121517888, 0.000699549145972951));
            _ASTMValues.Add(640, new XYZ(6.56332226823619, 2.56437016508447, 0.000293070876009653));
            // The third value is 0 for every key from 650 through 700, so code that divides by
            // that component of an entry must expect zero here.
            _ASTMValues.Add(650, new XYZ(4.3396430219065, 1.63788995888534, 0));
            _ASTMValues.Add(660, new XYZ(2.63026178439881, 0.972989501809142, 0));
            _ASTMValues.Add(670, new XYZ(1.44926214929722, 0.530622297225527, 0));
            _ASTMValues.Add(680, new XYZ(0.804430136885083, 0.292394961023015, 0));
            _ASTMValues.Add(690, new XYZ(0.4041236712118, 0.146161028222418, 0));
            // Last and highest key; any wavelength above 700 returns null from GetXYZ.
            _ASTMValues.Add(700, new XYZ(0.208894408628542, 0.0754355836342019, 0));
        }

        /// <summary>
        /// Same pair as the loader above but with 16 entries at 400, 420, ..., 700. Odd multiples
        /// of 10 such as 410 or 690 are absent and give null from GetXYZ, so WaveLengths() must
        /// step by 20 to list exactly these keys. Like every loader, it must run on an empty
        /// dictionary or Add throws on the first repeat.
        /// </summary>
        private void LoadA_2DegreeValues20nm()
        {
            _ASTMValues.Add(400, new XYZ(0.0389883630742879, 0.00107892325488595, 0.184860994023345));
            _ASTMValues.Add(420, new XYZ(0.522627505385667, 0.0155567050271072, 2.51085219137511));
            _ASTMValues.Add(440, new XYZ(1.85179554240589, 0.122290391280968, 9.28907178223163));
            _ASTMValues.Add(460, new XYZ(2.03688704851172, 0.420265553338043, 11.6917876938644));
            _ASTMValues.Add(480, new XYZ(0.854691370874853, 1.24235878689902, 7.26496691156262));
            _ASTMValues.Add(500, new XYZ(0.0543353563820079, 3.58169798191603, 3.0161667216135));
            _ASTMValues.Add(520, new XYZ(0.849675365492224, 9.53484288761623, 1.05084698677118));
            _ASTMValues.Add(540, new XYZ(4.62348103918282, 15.1887083725221, 0.323197882559956));
            _ASTMValues.Add(560, new XYZ(11.0126948542692, 18.4316759966322, 0.0722447601878045));
            _ASTMValues.Add(580, new XYZ(19.4241535425875, 18.4426646098997, 0.034977488562068));
            _ASTMValues.Add(600, new XYZ(25.3911572347317, 15.0836191066802, 0.0191234473618766));
            _ASTMValues.Add(620, new XYZ(22.7319778698718, 10.1362099386063, 0.00505480285652282));
            _ASTMValues.Add(640, new XYZ(13.1075695152121, 5.12128748640796, 0.000585289998446624));
            // The third value is 0 from 660 on in this table, while 640 still holds a small
            // nonzero value.
            _ASTMValues.Add(660, new XYZ(5.25287922384443, 1.94315119863257, 0));
            _ASTMValues.Add(680, new XYZ(1.60652235383628, 0.583940132888961, 0));
            _ASTMValues.Add(700, new XYZ(0.417181706235732, 0.150651928397784, 0));
        }

        /// <summary>
        /// Loads 31 entries at 10 nm spacing for the D65, 2-degree case, reached from the
        /// constructor when the increment is nm10. The key set is the same as in every other 10 nm
        /// loader, so only the stored triples change with the pair.
        /// </summary>
        private void LoadD65_2DegreeValuesAt10nm()
        {
            _ASTMValues.Add(400, new XYZ(0.112088315952583, 0.0031018150326501, 0.531460052988534));
            _ASTMValues.Add(410, new XYZ(0.376765141742818, 0.0104777251553392, 1.79593404728707));
            _ASTMValues.Add(420, new XYZ(1.18838276543094, 0.035373798643576, 5.70933110107317));
            _ASTMValues.Add(430, new XYZ(2.32928597117739, 0.0951733612738911, 11.3682939121641));
            _ASTMValues.Add(440, new XYZ(3.45689421033986, 0.228289212236754, 17.3406500491454));
            _ASTMValues.Add(450, new XYZ(3.72340482719307, 0.42084885018839, 19.6260646291408));
            _ASTMValues.Add(460, new XYZ(3.24273099858336, 0.669064167520637, 18.6133651404241));
            _ASTMValues.Add(470, new XYZ(2.12390570696732, 0.989112106981404, 13.998904302413));
            _ASTMValues.Add(480, new XYZ(1.04938818824434, 1.52536539031502, 8.91991042003407));
            _ASTMValues.Add(490, new XYZ(0.329674584880734, 2.14242134167105, 4.79094106200624));
            _ASTMValues.Add(500, new XYZ(0.0507174892452599, 3.34321408698346, 2.81533817851239));
            _ASTMValues.Add(510, new XYZ(0.0948935641954492, 5.13241535379687, 1.61421095222796));
            _ASTMValues.Add(520, new XYZ(0.627544701505171, 7.04214853909706, 0.776124017975859));
            _ASTMValues.Add(530, new XYZ(1.68692717536265, 8.78629139071062, 0.429733230896009));
            _ASTMValues.Add(540, new XYZ(2.86975553376873, 9.42750268324852, 0.20060618917185));
            _ASTMValues.Add(550, new XYZ(4.26865728211065, 9.79836652333227, 0.0861708514635969));
            _ASTMValues.Add(560, new XYZ(5.62702508503688, 9.41781322054112, 0.0369140417689551));
            _ASTMValues.Add(570, new XYZ(6.94895419639324, 8.68049389183357, 0.0191481482908093));
            _ASTMValues.Add(580, new XYZ(8.30760395401418, 7.88782651969043, 0.014959680052087));
            _ASTMValues.Add(590, new XYZ(8.61498309845637, 6.35442093494248, 0.00923363676147521));
            _ASTMValues.Add(600, new XYZ(9.04910684004771, 5.37562268505941, 0.00681536948977422));
            _ASTMValues.Add(610, new XYZ(8.50272904782673, 4.26578167869225, 0.00288343095577607));
            _ASTMValues.Add(620, new XYZ(7.09262096123715, 3.1626062408473, 0.00157715271853278));
            _ASTMValues.Add(630, new XYZ(5.06428439794886, 2.08909614797081, 0.000394169005688977));
            _ASTMValues.Add(640, new XYZ(3.54837378222184, 1.38639297139724, 0.000158444911016827));
            // 0.0 and the plain 0 used in other tables are the same double value; from 650 through
            // 700 the third value is zero here.
            _ASTMValues.Add(650, new XYZ(2.14741264827296, 0.810487313457519, 0.0));
            _ASTMValues.Add(660, new XYZ(1.25199060550184, 0.463137822532517, 0.0));
            _ASTMValues.Add(670, new XYZ(0.680645684994785, 0.24920665812166, 0.0));
            _ASTMValues.Add(680, new XYZ(0.346552056189551, 0.125965040735992, 0.0));
            _ASTMValues.Add(690, new XYZ(0.149802246294253, 0.0541795789460714, 0.0));
            _ASTMValues.Add(700, new XYZ(0.0769912595475602, 0.0278029490441275, 0.0));
        }

        /// <summary>
        /// Loads 16 entries at 20 nm spacing for the D65, 2-degree case; wavelengths ending in 10,
        /// such as 430, have no entry in this table.
        /// </summary>
        private void LoadD65_2DegreeValuesAt20nm()
        {
            _ASTMValues.Add(400, new XYZ(0.223634420667618, 0.00618862547759447, 1.0603492437905));
            _ASTMValues.Add(420, new XYZ(2.37101689877253, 0.0705764815827514, 11.3910441274561));
            _ASTMValues.Add(440, new XYZ(6.89706618810862, 0.455474107977771, 34.5974171775498));
            _ASTMValues.Add(460, new XYZ(6.46977574857929, 1.3348918325817, 37.1366907824228));
            _ASTMValues.Add(480, new XYZ(2.09370011083709, 3.04335204316783, 17.7966720459538));
            _ASTMValues.Add(500, new XYZ(0.101189639871813, 6.6702558527746, 5.61705756023124));
            _ASTMValues.Add(520, new XYZ(1.25205374504432, 14.0502316892914, 1.54849364673906));
            _ASTMValues.Add(540, new XYZ(5.72562903455123, 18.8094011672241, 0.400241974522693));
            _ASTMValues.Add(560, new XYZ(11.226830238994, 18.7900691132028, 0.0736495171271265));
            _ASTMValues.Add(580, new XYZ(16.5750210590898, 15.7374968038941, 0.0298469947861172));
            _ASTMValues.Add(600, new XYZ(18.0544399167308, 10.7252415622831, 0.0135977706019437));
            _ASTMValues.Add(620, new XYZ(14.15093238043, 6.30991382519188, 0.00314667618579123));
            _ASTMValues.Add(640, new XYZ(7.07958281249438, 2.76607946458253, 0.000316123367380861));
            // The third value is zero from 660 to 700, one step after the small nonzero value at
            // 640.
            _ASTMValues.Add(660, new XYZ(2.49792488506249, 0.924035281921235, 0));
            _ASTMValues.Add(680, new XYZ(0.691427716247494, 0.251320743557994, 0));
            _ASTMValues.Add(700, new XYZ(0.153610084860875, 0.0554714052887105, 0));
        }

        /// <summary>
        /// Loads 31 entries at 10 nm spacing for the F, 2-degree case. As with the other 10 nm
        /// loaders, keys run from 400 to 700 with nothing in between, so a wavelength such as 455
        /// always returns null from GetXYZ.
        /// </summary>
        private void LoadF_2DegreeValues10nm()
        {
            _ASTMValues.Add(400, new XYZ(0.0346985030248195, 0.00096021014659878, 0.164520878911183));
            _ASTMValues.Add(410, new XYZ(0.118076229146314, 0.00328366438214295, 0.562836357732602));
            _ASTMValues.Add(420, new XYZ(0.396881926462859, 0.0118137200911701, 1.90673442271485));
            _ASTMValues.Add(430, new XYZ(1.01257819674516, 0.0413733958515107, 4.94198080102183));
            _ASTMValues.Add(440, new XYZ(2.89928624927778, 0.191465440833206, 14.5435483940026));
            _ASTMValues.Add(450, new XYZ(1.57117261130899, 0.177586434353782, 8.28164989954425));
            _ASTMValues.Add(460, new XYZ(1.47379118616129, 0.304083463444557, 8.45960195302758));
            _ASTMValues.Add(470, new XYZ(1.03829235154313, 0.483537255033753, 6.84350308937856));
            _ASTMValues.Add(480, new XYZ(0.515719633044405, 0.749637634732677, 4.38367134311389));
            _ASTMValues.Add(490, new XYZ(0.17193065110393, 1.11730753022929, 2.49855358577089));
            _ASTMValues.Add(500, new XYZ(0.0251443331200608, 1.65747338730197, 1.39576706299113));
            _ASTMValues.Add(510, new XYZ(0.0462151884115493, 2.49959567430208, 0.786155140506141));
            _ASTMValues.Add(520, new XYZ(0.319318087255684, 3.58330712741481, 0.394920770263575));
            _ASTMValues.Add(530, new XYZ(0.937921970627253, 4.88512833039693, 0.238929246414773));
            _ASTMValues.Add(540, new XYZ(2.0490065744572, 6.73124060617139, 0.143232897594632));
            _ASTMValues.Add(550, new XYZ(5.08399238551933, 11.6699040243675, 0.102629919373154));
            _ASTMValues.Add(560, new XYZ(6.77182736051802, 11.3338405781588, 0.0444240987485623));
            _ASTMValues.Add(570, new XYZ(10.0024018995926, 12.4947993811995, 0.0275620574585282));
            _ASTMValues.Add(580, new XYZ(14.719554778538, 13.9757859405523, 0.0265058169858589));
            _ASTMValues.Add(590, new XYZ(13.4989077891251, 9.95680911660108, 0.0144682827321812));
            _ASTMValues.Add(600, new XYZ(12.3838152609253, 7.35660650503094, 0.00932691791446078));
            _ASTMValues.Add(610, new XYZ(9.75257837321113, 4.8928255752296, 0.00330727772480728));
            _ASTMValues.Add(620, new XYZ(6.59497851183083, 2.9407070127898, 0.00146649431084006));
            _ASTMValues.Add(630, new XYZ(3.80362313885253, 1.56905375435231, 0.000296047818970105));
            // The third value is written in exponent notation, 8.89553386339896e-05, which C#
            // reads as a double of about 0.0000890; it is the last nonzero third value before the
            // zeros that start at 650.
            _ASTMValues.Add(640, new XYZ(1.9921548087082, 0.778359213047409, 8.89553386339896e-05));
            _ASTMValues.Add(650, new XYZ(0.93521524716961, 0.35297365589823, 0.0));
            _ASTMValues.Add(660, new XYZ(0.401007424132883, 0.148341133245033, 0.0));
            _ASTMValues.Add(670, new XYZ(0.157095691928346, 0.0575178734749093, 0.0));
            _ASTMValues.Add(680, new XYZ(0.0623077166810864, 0.0226476626807455, 0.0));
            _ASTMValues.Add(690, new XYZ(0.0244810448977583, 0.00885415764804385, 0.0));
            _ASTMValues.Add(700, new XYZ(0.00880747794641392, 0.00318054103791036, 0.0));
        }

        /// <summary>
        /// Loads 16 entries at 20 nm spacing for the F, 2-degree case, reached when the
        /// constructor's increment is nm20.
        /// </summary>
        private void LoadF_2DegreeValues20nm()
        {
            _ASTMValues.Add(400, new XYZ(0.0696904723825848, 0.00192854137410926, 0.330433210905877));
            _ASTMValues.Add(420, new XYZ(0.797120524638276, 0.0237273559945907, 3.82959525752694));
            _ASTMValues.Add(440, new XYZ(5.82309352481214, 0.38455022128942, 29.2101004176476));
            _ASTMValues.Add(460, new XYZ(2.96004712028652, 0.61073874558869, 16.9907519022773));
            _ASTMValues.Add(480, new XYZ(1.03580102052615, 1.50561541063933, 8.80441805956544));
            _ASTMValues.Add(500, new XYZ(0.0505013271503008, 3.32896503460146, 2.80333897650649));
            _ASTMValues.Add(520, new XYZ(0.641336841685485, 7.1969204614619, 0.793181625549562));
            _ASTMValues.Add(540, new XYZ(4.11534284308471, 13.5194114060014, 0.287677202874035));
            _ASTMValues.Add(560, new XYZ(13.6009281815485, 22.7635383358128, 0.0892239191051961));
            _ASTMValues.Add(580, new XYZ(29.5636017797048, 28.0697735985411, 0.0532358097785821));
            _ASTMValues.Add(600, new XYZ(24.8723679755068, 14.7754323032807, 0.0187327192434621));
            _ASTMValues.Add(620, new XYZ(13.2457347659561, 5.90628537241246, 0.00294539165553377));
            _ASTMValues.Add(640, new XYZ(4.00115848164416, 1.56330148311616, 0.000178663026641847));
            // From 660 through 700 the third value is 0.0 in this table.
            _ASTMValues.Add(660, new XYZ(0.805406411819967, 0.297936877628975, 0.0));
            _ASTMValues.Add(680, new XYZ(0.125142407598368, 0.0454868704120645, 0.0));
            _ASTMValues.Add(700, new XYZ(0.0176894460877963, 0.00638798184479668, 0.0));
        }

        /// <summary>
        /// Loads 31 entries at 10 nm spacing for the A, 10-degree case. Unlike the A, 2-degree
        /// table, the third value here reaches zero earlier, at 560 rather than 650.
        /// </summary>
        private void LoadA_10DegreeValues10nm()
        {
            _ASTMValues.Add(400, new XYZ(0.0247177834796904, 0.00259262705362677, 0.111252337979838));
            _ASTMValues.Add(410, new XYZ(0.131715470050356, 0.013610515669384, 0.605238926921581));
            _ASTMValues.Add(420, new XYZ(0.377567178661863, 0.03949562583747, 1.79566897027837));
            _ASTMValues.Add(430, new XYZ(0.68273911925734, 0.0839128705010403, 3.37048728063802));
            _ASTMValues.Add(440, new XYZ(0.968623643596731, 0.156695132366572, 4.96581986890653));
            _ASTMValues.Add(450, new XYZ(1.07862359217224, 0.260288188521668, 5.80422641816115));
            _ASTMValues.Add(460, new XYZ(1.00515303275286, 0.426308747231638, 5.80390557137374));
            _ASTMValues.Add(470, new XYZ(0.737491874462846, 0.698177673996127, 4.96728212187665));
            _ASTMValues.Add(480, new XYZ(0.34155738646509, 1.07587161459619, 3.27580206720356));
            _ASTMValues.Add(490, new XYZ(0.0766762519747376, 1.60793021029858, 1.9688424646004));
            _ASTMValues.Add(500, new XYZ(0.0200888507593797, 2.42570240732565, 1.15027622343448));
            _ASTMValues.Add(510, new XYZ(0.21766537469519, 3.52506358222166, 0.650956872877296));
            _ASTMValues.Add(520, new XYZ(0.750710873801073, 4.85659549630217, 0.387051324746616));
            _ASTMValues.Add(530, new XYZ(1.64578115898961, 6.09074245506362, 0.211913696810418));
            _ASTMValues.Add(540, new XYZ(2.84781239464524, 7.27113838050594, 0.103369364786046));
            _ASTMValues.Add(550, new XYZ(4.32919460362366, 8.10365359435815, 0.032585845313841));
            // The third value is 0 for every key from 560 through 700 in this table.
            _ASTMValues.Add(560, new XYZ(6.20196222806319, 8.77092244242474, 0));
            _ASTMValues.Add(570, new XYZ(8.28228895872423, 9.0071276884407, 0));
            _ASTMValues.Add(580, new XYZ(10.2063669765067, 8.74483245480381, 0));
            _ASTMValues.Add(590, new XYZ(11.9742129378437, 8.3224376935096, 0));
            _ASTMValues.Add(600, new XYZ(12.7555424270946, 7.47114881537728, 0));
            _ASTMValues.Add(610, new XYZ(12.3561736174898, 6.33064444881101, 0));
            _ASTMValues.Add(620, new XYZ(10.8152193052172, 5.02754739415979, 0));
            _ASTMValues.Add(630, new XYZ(8.58864551917614, 3.76053279034731, 0));
            _ASTMValues.Add(640, new XYZ(5.99583430212131, 2.49838122674317, 0));
            _ASTMValues.Add(650, new XYZ(3.89428096465152, 1.56208662898284, 0));
            _ASTMValues.Add(660, new XYZ(2.30728105135826, 0.911627661481618, 0));
            _ASTMValues.Add(670, new XYZ(1.27753929946844, 0.499950292501115, 0));
            _ASTMValues.Add(680, new XYZ(0.666162613358504, 0.259367820990736, 0));
            _ASTMValues.Add(690, new XYZ(0.336589548464039, 0.130792129557158, 0));
            _ASTMValues.Add(700, new XYZ(0.166979582663484, 0.0648213900196454, 0));
        }

        /// <summary>
        /// Loads 16 entries at 20 nm spacing for the A, 10-degree case; only multiples of 20
        /// between 400 and 700 are keys.
        /// </summary>
        private void LoadA_10DegreeValues20nm()
        {
            _ASTMValues.Add(400, new XYZ(0.049432552327812, 0.00518493790514065, 0.222491107396359));
            _ASTMValues.Add(420, new XYZ(0.755088308456234, 0.0789864347074081, 3.59111893708626));
            _ASTMValues.Add(440, new XYZ(1.93712915186726, 0.313371153873423, 9.93103409623706));
            _ASTMValues.Add(460, new XYZ(2.01018347498029, 0.852565500974114, 11.6071032865203));
            _ASTMValues.Add(480, new XYZ(0.683073115890799, 2.15161201368368, 6.55120461086841));
            _ASTMValues.Add(500, new XYZ(0.0401752514413189, 4.85110897101064, 2.30041215682156));
            _ASTMValues.Add(520, new XYZ(1.50133018936429, 9.71259867225684, 0.774055443919833));
            _ASTMValues.Add(540, new XYZ(5.69527746425003, 14.5413899580621, 0.206726122432355));
            // From 560 on the third value is 0, matching where the 10 nm table for this pair turns
            // to zero.
            _ASTMValues.Add(560, new XYZ(12.403168052093, 17.5407751651594, 0));
            _ASTMValues.Add(580, new XYZ(20.4114891635638, 17.488598371906, 0));
            _ASTMValues.Add(600, new XYZ(25.5095291620735, 14.9413864341219, 0));
            _ASTMValues.Add(620, new XYZ(21.6291195641062, 10.054481618328, 0));
            _ASTMValues.Add(640, new XYZ(11.9909373399938, 4.99645774578781, 0));
            _ASTMValues.Add(660, new XYZ(4.61428070198732, 1.82314413898391, 0));
            _ASTMValues.Add(680, new XYZ(1.3322439801584, 0.518704008950066, 0));
            _ASTMValues.Add(700, new XYZ(0.333938800154595, 0.129634874289617, 0));
        }

        /// <summary>
        /// Loads 31 entries at 10 nm spacing for the D65, 10-degree case, reached when the
        /// constructor gets D65_10Degrees with nm10.
        /// </summary>
        private void LoadD65_10DegreeValues10nm()
        {
            _ASTMValues.Add(400, new XYZ(0.13613259896087, 0.0142788312405306, 0.612719579897302));
            _ASTMValues.Add(410, new XYZ(0.667324618904153, 0.0689564572687495, 3.06638875524257));
            _ASTMValues.Add(420, new XYZ(1.64469581275937, 0.172044325111671, 7.82199672912694));
            _ASTMValues.Add(430, new XYZ(2.3480791710195, 0.288593487389849, 11.5917936392177));
            _ASTMValues.Add(440, new XYZ(3.46398011573584, 0.560371230186883, 17.758704733187));
            _ASTMValues.Add(450, new XYZ(3.73383423767452, 0.901030681154707, 20.0922912131932));
            _ASTMValues.Add(460, new XYZ(3.06551491521802, 1.30015607628159, 17.7007465687444));
            _ASTMValues.Add(470, new XYZ(1.93417584745638, 1.83106884433154, 13.0273938470623));
            _ASTMValues.Add(480, new XYZ(0.803374058140326, 2.53054795272147, 7.70498459316084));
            _ASTMValues.Add(490, new XYZ(0.151478530279859, 3.17656247893888, 3.88956626346974));
            _ASTMValues.Add(500, new XYZ(0.0359217584329002, 4.33750526347916, 2.05685955479705));
            _ASTMValues.Add(510, new XYZ(0.347669908747765, 5.63047078883032, 1.03975249581568));
            _ASTMValues.Add(520, new XYZ(1.06216409436099, 6.87148879419908, 0.547630298385223));
            _ASTMValues.Add(530, new XYZ(2.19230265741676, 8.11332101898329, 0.282284772870839));
            _ASTMValues.Add(540, new XYZ(3.38621451274882, 8.64580628786165, 0.122912184759889));
            _ASTMValues.Add(550, new XYZ(4.74540412659787, 8.8827402618951, 0.0357186541560292));
            // The third value is 0 from 560 through 700, earlier than the 650 cutoff in the D65,
            // 2-degree table.
            _ASTMValues.Add(560, new XYZ(6.07073998617045, 8.58534567429248, 0));
            _ASTMValues.Add(570, new XYZ(7.2864070371979, 7.92408945172853, 0));
            _ASTMValues.Add(580, new XYZ(8.36242298939226, 7.16493813388871, 0));
            _ASTMValues.Add(590, new XYZ(8.53908646343299, 5.93492160364153, 0));
            _ASTMValues.Add(600, new XYZ(8.70862163981154, 5.10079509513, 0));
            _ASTMValues.Add(610, new XYZ(7.94799825346978, 4.0721304653139, 0));
            _ASTMValues.Add(620, new XYZ(6.46445812598232, 3.00505876845784, 0));
            _ASTMValues.Add(630, new XYZ(4.64213481402414, 2.03255567439289, 0));
            _ASTMValues.Add(640, new XYZ(3.10945362615932, 1.29566631991088, 0));
            _ASTMValues.Add(650, new XYZ(1.84849215553832, 0.741473177245308, 0));
            _ASTMValues.Add(660, new XYZ(1.05349244095573, 0.416244414511904, 0));
            _ASTMValues.Add(670, new XYZ(0.575542294524238, 0.225231848925415, 0));
            _ASTMValues.Add(680, new XYZ(0.27528923708176, 0.107182793108314, 0));
            _ASTMValues.Add(690, new XYZ(0.119683282485803, 0.0465065878014969, 0));
            _ASTMValues.Add(700, new XYZ(0.0590346250992167, 0.0229172117763157, 0));
        }

        /// <summary>
        /// Loads 16 entries at 20 nm spacing for the D65, 10-degree case; a 10 nm step passed to
        /// WaveLengths would list 15 keys that are missing here.
        /// </summary>
        private void LoadD65_10DegreeValues20nm()
        {
            _ASTMValues.Add(400, new XYZ(0.271557263494228, 0.0284834078477334, 1.22225281583048));
            _ASTMValues.Add(420, new XYZ(3.28083866467378, 0.343193962971837, 15.6033164946265));
            _ASTMValues.Add(440, new XYZ(6.90994639203231, 1.11782834509892, 35.4250583428034));
            _ASTMValues.Add(460, new XYZ(6.11508814150114, 2.59355091201856, 35.3094434154947));
            _ASTMValues.Add(480, new XYZ(1.60257030612887, 5.04793622120951, 15.369900724406));
            _ASTMValues.Add(500, new XYZ(0.0716567118706302, 8.65245406855696, 4.10302276130934));
            _ASTMValues.Add(520, new XYZ(2.11880458500176, 13.7072435796243, 1.09241273854446));
            _ASTMValues.Add(540, new XYZ(6.75481959285026, 17.246651530599, 0.245185185607795));
            // The third value is zero for keys 560 through 700 in this table.
            _ASTMValues.Add(560, new XYZ(12.1099101215522, 17.1260447185984, 0));
            _ASTMValues.Add(580, new XYZ(16.6813586203062, 14.2926162256223, 0));
            _ASTMValues.Add(600, new XYZ(17.3719555739446, 10.1750643729092, 0));
            _ASTMValues.Add(620, new XYZ(12.8952989369532, 5.99449023988966, 0));
            _ASTMValues.Add(640, new XYZ(6.20273706759058, 2.58459474749153, 0));
            _ASTMValues.Add(660, new XYZ(2.10150637364989, 0.830324220740843, 0));
            _ASTMValues.Add(680, new XYZ(0.549146879307174, 0.21380820033068, 0));
            _ASTMValues.Add(700, new XYZ(0.117762250671193, 0.0457152464905399, 0));
        }

        /// <summary>
        /// Loads 31 entries at 10 nm spacing for the F, 10-degree case. Every key from 400 to 700
        /// in steps of 10 is present exactly once, since each Add uses a distinct wavelength.
        /// </summary>
        private void LoadF_10DegreeValues10nm()
        {
            _ASTMValues.Add(400, new XYZ(0.0438667730312194, 0.00460114810090039, 0.197440076427726));
            _ASTMValues.Add(410, new XYZ(0.217696809619114, 0.0224951999743316, 1.00032732220256));
            _ASTMValues.Add(420, new XYZ(0.57175993707922, 0.0598092679129823, 2.71922888292402));
            _ASTMValues.Add(430, new XYZ(1.06253110848151, 0.130591660554504, 5.24541143960625));
            _ASTMValues.Add(440, new XYZ(3.02415157014949, 0.489219764264229, 15.5038461562532));
            _ASTMValues.Add(450, new XYZ(1.6400679182947, 0.395773197066567, 8.82543790811559));
            _ASTMValues.Add(460, new XYZ(1.45027921405842, 0.615097099382026, 8.37413143694985));
            _ASTMValues.Add(470, new XYZ(0.984245722576403, 0.931777573453998, 6.62926108148415));
            _ASTMValues.Add(480, new XYZ(0.410977886544629, 1.29453924840034, 3.94159887523161));
            _ASTMValues.Add(490, new XYZ(0.0822322322879113, 1.72444123376801, 2.11150527989638));
            _ASTMValues.Add(500, new XYZ(0.0185380103879171, 2.2384404644951, 1.06147598159871));
            _ASTMValues.Add(510, new XYZ(0.176253694761299, 2.85440659317137, 0.527109808510209));
            _ASTMValues.Add(520, new XYZ(0.562592095089598, 3.63959325836454, 0.29006109182069));
            _ASTMValues.Add(530, new XYZ(1.26880254847206, 4.6956118721253, 0.163373263268043));
            _ASTMValues.Add(540, new XYZ(2.51672679994233, 6.42579857532651, 0.0913516814307095));
            _ASTMValues.Add(550, new XYZ(5.88315057908869, 11.0124442769279, 0.0442824710554139));
            // From 560 through 700 the third value is 0 in this table.
            _ASTMValues.Add(560, new XYZ(7.60487037585329, 10.7549394527888, 0));
            _ASTMValues.Add(570, new XYZ(10.9174556715327, 11.8729155377758, 0));
            _ASTMValues.Add(580, new XYZ(15.4231889202807, 13.2146143027285, 0));
            _ASTMValues.Add(590, new XYZ(13.9276796575825, 9.68015574527312, 0));
            _ASTMValues.Add(600, new XYZ(12.4057015362742, 7.26624076290026, 0));
            _ASTMValues.Add(610, new XYZ(9.4894715798526, 4.86189919621314, 0));
            _ASTMValues.Add(620, new XYZ(6.25693894988524, 2.9085917007469, 0));
            _ASTMValues.Add(630, new XYZ(3.62927853526655, 1.58907721906803, 0));
            _ASTMValues.Add(640, new XYZ(1.81719261756848, 0.757199030584138, 0));
            _ASTMValues.Add(650, new XYZ(0.837986150501922, 0.336135726429023, 0));
            _ASTMValues.Add(660, new XYZ(0.351241581591819, 0.138778733285725, 0));
            _ASTMValues.Add(670, new XYZ(0.138274972558695, 0.0541123181142585, 0));
            _ASTMValues.Add(680, new XYZ(0.0515211734457587, 0.0200595683749678, 0));
            _ASTMValues.Add(690, new XYZ(0.0203595546448195, 0.00791132559220197, 0));
            _ASTMValues.Add(700, new XYZ(0.00702975366214764, 0.00272894683653891, 0));
        }

        /// <summary>
        /// Loads 16 entries at 20 nm spacing for the F, 10-degree case, reached for F_10Degrees
        /// with nm20.
        /// </summary>
        private void LoadF_10DegreeValues20nm()
        {
            _ASTMValues.Add(400, new XYZ(0.0880324137752404, 0.00923364417919129, 0.396225327345841));
            _ASTMValues.Add(420, new XYZ(1.14741531877081, 0.120026020987747, 5.4569840822526));
            _ASTMValues.Add(440, new XYZ(6.06890691852293, 0.981772620568279, 31.1133212138403));
            _ASTMValues.Add(460, new XYZ(2.9104392924175, 1.23438490281042, 16.8053164781728));
            _ASTMValues.Add(480, new XYZ(0.824755797173004, 2.59789829268641, 7.91005216803763));
            _ASTMValues.Add(500, new XYZ(0.0372023216724282, 4.49213159676532, 2.13018388104531));
            _ASTMValues.Add(520, new XYZ(1.12901717357599, 7.30398334670975, 0.582098392263415));
            _ASTMValues.Add(540, new XYZ(5.0506002539572, 12.8953766126564, 0.18332574892274));
            // The third value is 0 for every key from 560 on.
            _ASTMValues.Add(560, new XYZ(15.261553320955, 21.5831531387492, 0));
            _ASTMValues.Add(580, new XYZ(30.9514572179167, 26.5192607933593, 0));
            _ASTMValues.Add(600, new XYZ(24.8959240752947, 14.5819869853411, 0));
            _ASTMValues.Add(620, new XYZ(12.5565069081035, 5.83699986140201, 0));
            _ASTMValues.Add(640, new XYZ(3.64676590879504, 1.51955691664746, 0));
            _ASTMValues.Add(660, new XYZ(0.704876199207885, 0.278502976800184, 0));
            _ASTMValues.Add(680, new XYZ(0.103393364625546, 0.0402558041386161, 0));
            _ASTMValues.Add(700, new XYZ(0.0141074015789529, 0.00547648619865095, 0));
        }

        /// <summary>
        /// Loads 31 entries at 10 nm spacing for the D50, 10-degree case. Unlike the tables above,
        /// these values are written with at most three decimal places, so sums built from them
        /// carry less precision than the other tables give.
        /// </summary>
        private void LoadD50_10DegreeValues10nm()
        {
            _ASTMValues.Add(400, new XYZ(0.083, 0.009, 0.371));
            _ASTMValues.Add(410, new XYZ(0.427, 0.044, 1.966));
            _ASTMValues.Add(420, new XYZ(1.049, 0.11, 4.989));
            _ASTMValues.Add(430, new XYZ(1.668, 0.204, 8.231));
            _ASTMValues.Add(440, new XYZ(2.487, 0.403, 12.758));
            _ASTMValues.Add(450, new XYZ(2.814, 0.677, 15.129));
            _ASTMValues.Add(460, new XYZ(2.404, 1.012, 13.886));
            _ASTMValues.Add(470, new XYZ(1.565, 1.49, 10.528));
            _ASTMValues.Add(480, new XYZ(0.671, 2.108, 6.442));
            _ASTMValues.Add(490, new XYZ(0.135, 2.779, 3.392));
            _ASTMValues.Add(500, new XYZ(0.035, 3.85, 1.824));
            _ASTMValues.Add(510, new XYZ(0.317, 5.143, 0.96));
            _ASTMValues.Add(520, new XYZ(1.01, 6.513, 0.513));
            _ASTMValues.Add(530, new XYZ(2.098, 7.791, 0.269));
            _ASTMValues.Add(540, new XYZ(3.341, 8.525, 0.12));
            _ASTMValues.Add(550, new XYZ(4.745, 8.877, 0.035));
            // 560 still holds a third value of 0.001; zeros begin at 570 and continue to 700.
            _ASTMValues.Add(560, new XYZ(6.183, 8.742, 0.001));
            _ASTMValues.Add(570, new XYZ(7.56, 8.222, 0));
            _ASTMValues.Add(580, new XYZ(8.733, 7.485, 0));
            _ASTMValues.Add(590, new XYZ(9.273, 6.449, 0));
            _ASTMValues.Add(600, new XYZ(9.586, 5.613, 0));
            _ASTMValues.Add(610, new XYZ(8.959, 4.592, 0));
            _ASTMValues.Add(620, new XYZ(7.419, 3.452, 0));
            _ASTMValues.Add(630, new XYZ(5.471, 2.392, 0));
            _ASTMValues.Add(640, new XYZ(3.721, 1.55, 0));
            _ASTMValues.Add(650, new XYZ(2.268, 0.91, 0));
            _ASTMValues.Add(660, new XYZ(1.316, 0.519, 0));
            _ASTMValues.Add(670, new XYZ(0.728, 0.285, 0));
            _ASTMValues.Add(680, new XYZ(0.354, 0.138, 0));
            _ASTMValues.Add(690, new XYZ(0.155, 0.06, 0));
            _ASTMValues.Add(700, new XYZ(0.076, 0.029, 0));
        }

        /// <summary>
        /// Loads 31 entries at 10 nm spacing for the D50, 2-degree case, again written with at most
        /// three decimal places.
        /// </summary>
        private void LoadD50_2DegreeValues10nm()
        {
            _ASTMValues.Add(400, new XYZ(0.06, 0.002, 0.285));
            _ASTMValues.Add(410, new XYZ(0.234, 0.006, 1.113));
            _ASTMValues.Add(420, new XYZ(0.775, 0.023, 3.723));
            _ASTMValues.Add(430, new XYZ(1.61, 0.066, 7.862));
            _ASTMValues.Add(440, new XYZ(2.453, 0.162, 12.309));
            _ASTMValues.Add(450, new XYZ(2.777, 0.313, 14.647));
            _ASTMValues.Add(460, new XYZ(2.5, 0.514, 14.346));
            _ASTMValues.Add(470, new XYZ(1.717, 0.798, 11.299));
            _ASTMValues.Add(480, new XYZ(0.861, 1.239, 7.309));
            _ASTMValues.Add(490, new XYZ(0.283, 1.839, 4.128));
            _ASTMValues.Add(500, new XYZ(0.04, 2.948, 2.466));
            _ASTMValues.Add(510, new XYZ(0.088, 4.632, 1.447));
            _ASTMValues.Add(520, new XYZ(0.593, 6.587, 0.736));
            _ASTMValues.Add(530, new XYZ(1.59, 8.308, 0.401));
            _ASTMValues.Add(540, new XYZ(2.799, 9.197, 0.196));
            _ASTMValues.Add(550, new XYZ(4.207, 9.65, 0.085));
            _ASTMValues.Add(560, new XYZ(5.657, 9.471, 0.037));
            _ASTMValues.Add(570, new XYZ(7.132, 8.902, 0.02));
            _ASTMValues.Add(580, new XYZ(8.54, 8.112, 0.015));
            _ASTMValues.Add(590, new XYZ(9.255, 6.829, 0.01));
            _ASTMValues.Add(600, new XYZ(9.835, 5.838, 0.007));
            _ASTMValues.Add(610, new XYZ(9.469, 4.753, 0.004));
            _ASTMValues.Add(620, new XYZ(8.009, 3.573, 0.002));
            _ASTMValues.Add(630, new XYZ(5.926, 2.443, 0.001));
            // The third value is 0 from 640 through 700; 630 holds the last nonzero value, 0.001.
            _ASTMValues.Add(640, new XYZ(4.171, 1.629, 0));
            _ASTMValues.Add(650, new XYZ(2.609, 0.984, 0));
            _ASTMValues.Add(660, new XYZ(1.541, 0.57, 0));
            _ASTMValues.Add(670, new XYZ(0.855, 0.313, 0));
            _ASTMValues.Add(680, new XYZ(0.434, 0.158, 0));
            _ASTMValues.Add(690, new XYZ(0.194, 0.07, 0));
            _ASTMValues.Add(700, new XYZ(0.097, 0.035, 0));
        }

        /// <summary>
        /// Loads 16 entries at 20 nm spacing for the D50, 2-degree case, values given to at most
        /// three decimal places.
        /// </summary>
        private void LoadD50_2DegreeValues20nm()
        {
            _ASTMValues.Add(400, new XYZ(0.1, 0.001, 0.459));
            _ASTMValues.Add(420, new XYZ(1.651, 0.044, 7.914));
            _ASTMValues.Add(440, new XYZ(4.787, 0.325, 24.153));
            _ASTMValues.Add(460, new XYZ(4.897, 1.018, 28.125));
            _ASTMValues.Add(480, new XYZ(1.815, 2.413, 15.027));
            _ASTMValues.Add(500, new XYZ(0.044, 6.037, 4.887));
            _ASTMValues.Add(520, new XYZ(1.263, 13.141, 1.507));
            _ASTMValues.Add(540, new XYZ(5.608, 18.442, 0.375));
            _ASTMValues.Add(560, new XYZ(11.361, 18.96, 0.069));
            _ASTMValues.Add(580, new XYZ(16.904, 16.06, 0.026));
            _ASTMValues.Add(600, new XYZ(19.537, 11.646, 0.014));
            _ASTMValues.Add(620, new XYZ(15.917, 7.132, 0.003));
            // From 640 through 700 the third value is 0 in this table.
            _ASTMValues.Add(640, new XYZ(8.342, 3.245, 0));
            _ASTMValues.Add(660, new XYZ(3.112, 1.143, 0));
            _ASTMValues.Add(680, new XYZ(0.857, 0.31, 0));
            _ASTMValues.Add(700, new XYZ(0.178, 0.064, 0));
        }

        /// <summary>
        /// Loads 16 entries at 20 nm spacing for the D50, 10-degree case, reached when the
        /// constructor gets D50_10Degrees with nm20. Like every loader, it adds keys with
        /// Dictionary.Add and so must only run once on an empty table.
        /// </summary>
        private void LoadD50_10DegreeValues20nm()
        {
            _ASTMValues.Add(400, new XYZ(0.227, 0.021, 0.994));
            _ASTMValues.Add(420, new XYZ(2.059, 0.207, 9.821));
            _ASTMValues.Add(440, new XYZ(4.874, 0.803, 25.08));
            _ASTMValues.Add(460, new XYZ(4.741, 2.045, 27.526));
            _ASTMValues.Add(480, new XYZ(1.441, 4.145, 13.316));
            _ASTMValues.Add(500, new XYZ(0.065, 7.734, 3.613));
            _ASTMValues.Add(520, new XYZ(2.066, 13.058, 0.982));
            _ASTMValues.Add(540, new XYZ(6.698, 17.059, 0.228));
            _ASTMValues.Add(560, new XYZ(12.397, 17.467, 0.003));
            _ASTMValues.Add(580, new XYZ(17.346, 14.898, -0.003));
            // The third value is 0 for keys 600 through 700 in this table.
            _ASTMValues.Add(600, new XYZ(19.013, 11.159, 0));
            _ASTMValues.Add(620, new XYZ(14.807, 6.921, 0));
            _ASTMValues.Add(640, new XYZ(7.481, 3.107, 0));
            _ASTMValues.Add(660, new XYZ(2.654, 1.039, 0));
            _ASTMValues.Add(680, new XYZ(0.705, 0.273, 0));
            _ASTMValues.Add(700, new XYZ(0.136, 0.053, 0));
        }
    }
}
