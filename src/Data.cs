/*
 * Loads tab-separated two-phase flow measurement rows from text files into fixed 1000-row tables.
 * For each row it derives dimensionless numbers and flow-pattern map coordinates from saturated
 * property values. sourceData drives the work: GetDataFromTxtFile fills the string tables, then
 * GetFluidParametersAndDataNumber parses them, averages diameter and pressure, and computes the
 * per-row values, after which a PatternBoundary is built from those averages. In multi-map mode up
 * to four files are stored one after another, each group starting where the previous one ended.
 * endOfLastGroupDataNo carries that position between calls, and the map flags choose which group's
 * diameter, pressure and row range are saved.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace OBMERA.QUANOVEX.FlowPattern.DataAnalysis
{
    /// <summary>
    ///数据类。包含数据，并可计算出其它物性。
    /// </summary>
	public class Data : System.Windows.Forms.Form
	{
        protected string fluid;
        protected double diameter;//管径
        protected double averageP;//平均压力

        protected double fluidT;
        /// <summary>
        /// Cell text split from each tab-separated line; only the first dataColumn fields of a line
        /// are kept, and rows of successive groups lie one after another.
        /// </summary>
        private string[,] data=new string[dataRow,dataColumn];//数据表
        /// <summary>
        /// Each line as read; the null that ReadLine returns at end of file is stored too, directly
        /// after the group's last row, and is the end marker GetFluidParametersAndDataNumber stops
        /// on.
        /// </summary>
        private string[] originalData=new string[dataRow];//原始数据表
        protected string[] flowPattern=new string[dataRow];//流型
        protected double[] massFlowRate=new double[dataRow];//质量流量
        protected double[] massFlux=new double[dataRow];//质量流率
        protected double[] heatFlux=new double[dataRow];//热流率
        protected double[] quality= new double[dataRow];
        protected double[] Ugs=new double[dataRow];//气体表观速度
        protected double[] Uls=new double[dataRow];//液体表观速度
        /// <summary>
        /// Square root of the liquid-alone over the gas-alone pressure gradient using Churchill
        /// friction factors; MartinelliParameter uses the piecewise fl0/fg0 factors instead.
        /// </summary>
        protected double[] LockhartMartinelliParameter=new double[dataRow];//Lockhart-Martinelli参数
        protected double[] MartinelliParameter=new double[dataRow];//Martinelli参数

        protected double[] GovierAirWaterCoordinateX=new double[dataRow];//横坐标
        protected double[] GovierAirWaterCoordinateY=new double[dataRow];//纵坐标
        protected double[] GovierR134aCoordinateX=new double[dataRow];//横坐标
        protected double[] GovierR134aCoordinateY=new double[dataRow];//纵坐标
        protected double[] BakerAirWaterCoordinateX=new double[dataRow];
        protected double[] BakerAirWaterCoordinateY=new double[dataRow];
        protected double[] BakerR134aCoordinateX=new double[dataRow];
        protected double[] BakerR134aCoordinateY=new double[dataRow];
        protected double[] SchichtAirWaterCoordinateX=new double[dataRow];
        protected double[] SchichtAirWaterCoordinateY=new double[dataRow];
        protected double[] SchichtR134aCoordinateX=new double[dataRow];
        protected double[] SchichtR134aCoordinateY=new double[dataRow];

        protected double[] homogeneousVelocity=new double[dataRow];
        protected double[] volumeFlowRatio =new double[dataRow];
        protected double[] gasMassFlux = new double[dataRow];
        protected double[] liquidMassFlux=new double[dataRow];
        protected double[] Fr=new double[dataRow];
        protected double[] HewittCoordinateX=new double[dataRow];
        protected double[] HewittCoordinateY=new double[dataRow];
        protected double[] superficialVelocityRatio=new double[dataRow];
        protected double[] gasMassFlowRate=new double[dataRow];
        protected double[] liquidMassFlowRate=new double[dataRow];
        protected double[] Re_gs=new double[dataRow];
        protected double[] Re_ls=new double[dataRow];

        protected double[] We_gs=new double[dataRow];
        protected double[] We_ls=new double[dataRow];
        protected double[] ModifiedUgs1=new double[dataRow];
        protected double[] ModifiedUgs2=new double[dataRow];
        protected double[] ModifiedUgs3=new double[dataRow];
        protected double[] ModifiedUgs4=new double[dataRow];
        protected double[] ModifiedUls1=new double[dataRow];
        protected double[] ModifiedUls2=new double[dataRow];
        protected double[] ModifiedUls3=new double[dataRow];
        protected double[] ModifiedUls4=new double[dataRow];
        protected double[] BarneaParameter=new double[dataRow];
        protected double[] X=new double[dataRow];
        protected double[] Y=new double[dataRow];

        /// <summary>
        /// Saved by GetFluidParametersAndDataNumber when multiMapFlag and the matching map flag are
        /// set; they stay 0 for groups never loaded.
        /// </summary>
        protected double firstGroupDiameter=0;//第一组数据的管径
        protected double firstGroupPressure=0;//第一组数据的压力
        protected double secondGroupDiameter=0;
        protected double secondGroupPressure=0;
        protected double thirdGroupDiameter=0;
        protected double thirdGroupPressure=0;
        protected double fourthGroupDiameter=0;
        protected double fourthGroupPressure=0;

        /// <summary>
        /// Row range of each group in the per-row arrays, start inclusive and end exclusive.
        /// </summary>
        protected int firstGroupStartNo;
        protected int firstGroupEndNo;
        protected int secondGroupStartNo;
        protected int secondGroupEndNo;
        protected int thirdGroupStartNo;
        protected int thirdGroupEndNo;
        protected int fourthGroupStartNo;
        protected int fourthGroupEndNo;

        /// <summary>
        /// Load mode: with singleMapFlag, or multiMapFlag plus firstMapFlag, tables are cleared and
        /// filling starts at row 0; with multiMapFlag alone, rows are appended from
        /// endOfLastGroupDataNo.
        /// </summary>
        protected bool singleMapFlag;//是否只有一张图
        protected bool multiMapFlag;//是否有多张图
        protected bool firstMapFlag;//是否是第一张图
        protected bool secondMapFlag;
        protected bool thirdMapFlag;
        protected bool fourthMapFlag;

        private double satLiquidViscosity;//液态粘度
        private double satVapourViscosity;//汽态粘度
        private double satLiquidDensity;//液态密度
        private double satVapourDensity;//汽态密度

        private double surfaceTension;//表面张力
        /// <summary>
        /// Working copies of the current row's Reynolds numbers, friction terms and pressure
        /// gradients; each loop pass overwrites them, so after parsing they hold the last row's
        /// values.
        /// </summary>
        private double Rels;//液相雷诺数
        private double Regs;//气相雷诺数
        private double Al;
        private double Ag;
        private double Bl;
        private double Bg;
        private double fl;//液相阻力系数
        private double fg;//气相阻力系数
        private double DPls;//假设液单独流动的压降
        private double DPgs;//假设气单独流动的压降
        private double fl0;
        private double fg0;
        private double DPls0;
        private double DPgs0;

        /// <summary>
        /// Baker property ratios comparing the test fluid's saturated properties with the air-water
        /// and the R134a reference property sets.
        /// </summary>
        private double LamdaAirWater;//用于Baker图
        private double AitaAirWater;
        private double LamdaR134a;//用于Baker图
        private double AitaR134a;

        /// <summary>
        /// Per-group scale factors for the four modified superficial velocity pairs; X factors use
        /// vapour density and scale Ugs, Y factors use liquid density and scale Uls.
        /// </summary>
        private double ModifiedCoefficient1X;
        private double ModifiedCoefficient2X;
        private double ModifiedCoefficient3X;
        private double ModifiedCoefficient4X;
        private double ModifiedCoefficient1Y;
        private double ModifiedCoefficient2Y;
        private double ModifiedCoefficient3Y;
        private double ModifiedCoefficient4Y;

        /// <summary>
        /// With zero roughness the 0.27*Roughness/diameter term drops out of the Churchill A terms,
        /// so only the Reynolds number sets them.
        /// </summary>
        private double Roughness=0;//管壁粗糙度

        private R134aProperty R134a;
        private R134aProperty satR134a;
        private AirWater1bar15CProperty airWater15C;
        private R134a6barProperty refR134a;

        /// <summary>
        /// startNo is the first row of the group being parsed; endOfLastGroupDataNo is one past its
        /// last row and, kept between calls, is where the next group is read into.
        /// </summary>
        private int startNo=0;
        private int endOfLastGroupDataNo=0;

        protected PatternBoundary flowPatternBoundary;
        protected bool setCoordinateFlag;
        protected FrmSetCoordinate coordinate;

        /// <summary>
        /// Table capacity shared by all groups; because the end-of-file null also takes a slot, at
        /// most 999 rows in all can be read, and overrunning makes the read throw, which
        /// GetDataFromTxtFile reports as false.
        /// </summary>
        private const int dataRow=1000;
        private const int dataColumn=12;


        /// <summary>
        /// The file must exist (FileMode.Open). Errors are only written to the console and false is
        /// returned, so the caller derives nothing from stale or partly read tables.
        /// </summary>
        private bool GetDataFromTxtFile(string fileName)
        {
            FileStream fs=null;
            try
            {
                // FileMode.Open throws FileNotFoundException for a missing file, which the first
                // catch reports.
                fs=new FileStream(fileName,System.IO.FileMode.Open,FileAccess.Read);
                StreamReader sr=new StreamReader(fs);   
                // The first two lines are headers and are skipped.
                sr.ReadLine();
                sr.ReadLine();
                int n=0;

                // Starting afresh: the rows and parsed inputs are cleared so nothing from an
                // earlier load remains, and n stays 0.
                if(singleMapFlag)
                {
                    for(int i=0;i<originalData.Length;i++)
                    {
                        originalData[i]=null;//清除数据表
                        massFlux[i]=0;//清除质量流率
                        heatFlux[i]=0;//清除热流率
                        quality[i]=0;//清除真实含气率
                        Ugs[i]=0;//清除气体空塔速度
                        Uls[i]=0;//清除液体空塔速度
                        LockhartMartinelliParameter[i]=0;
                        flowPattern[i]=null;
                    }

                }
                if(multiMapFlag & firstMapFlag)
                {
                    n=0;
                    for(int i=0;i<originalData.Length;i++)
                    {
                        originalData[i]=null;//清除数据表
                        massFlux[i]=0;//清除质量流率
                        heatFlux[i]=0;//清除热流率
                        quality[i]=0;//清除真实含气率
                        Ugs[i]=0;//清除气体空塔速度
                        Uls[i]=0;//清除液体空塔速度
                        LockhartMartinelliParameter[i]=0;
                        flowPattern[i]=null;
                    }                    
                }
                else if(multiMapFlag)
                {
                    // Later maps append, with n starting on the previous group's end-of-file null
                    // and overwriting it. Example: a first file of 3 rows fills rows 0-2 with null
                    // at row 3, endOfLastGroupDataNo becomes 3, and the second file's first row
                    // goes into row 3.
                    n=endOfLastGroupDataNo;
                }
 
                // Reads until ReadLine returns null; that null is stored in originalData[n-1] and
                // ends the loop. A line with fewer than dataColumn tab fields makes Split(...)[i]
                // throw, which the general catch turns into false.
                do 
                {
                    originalData[n]=sr.ReadLine();
                    if(originalData[n] !=null)
                    {
                        for(int i=0;i<dataColumn;i++)
                            data[n,i]=this.originalData[n].Split('\t')[i];
                    }
                    n++;
                }while(originalData[n-1] !=null);

                sr.Close();
                return true;
            }
            catch(FileNotFoundException e)
            {
                Console.WriteLine(e.Message);
            }
            catch
            {
                Console.WriteLine("Cannot open file.");
            }
            finally
            {
                // finally closes the stream on every path, including the failure paths that return
                // false.
                if(fs!=null)
                    fs.Close();
            }
            return false;
        }


        /// <summary>
        /// Parses the group just read, from its start row up to the null end marker, then derives
        /// every per-row quantity. It must run after a successful GetDataFromTxtFile under the same
        /// map flags, since both take the start row from those flags and endOfLastGroupDataNo.
        /// </summary>
        private void GetFluidParametersAndDataNumber()
        {
            diameter=0;
            averageP=0;
            startNo=0;
            int n=0;
            int nn=0;
            if(multiMapFlag & firstMapFlag)
            {
                n=0;
                startNo=0;
            }
            else if(multiMapFlag)
            {
                n=endOfLastGroupDataNo;
                startNo=endOfLastGroupDataNo;
            }

            // Column layout: 0 diameter, 2 pressure (multiplied by 100000 before averaging), 3
            // mass flow rate, 4 mass flux, 5 heat flux, 7 quality, 8 Ugs, 9 Uls, 10 flow pattern
            // text. double.Parse uses the current culture and throws on bad text, and nothing here
            // catches it.
            while(this.originalData[n]!=null)
            {
                diameter=diameter+double.Parse(this.data[n,0]);
                averageP=averageP+double.Parse(this.data[n,2])*100000;
                massFlowRate[n]=double.Parse(this.data[n,3]);
                massFlux[n]=double.Parse(this.data[n,4]);
                heatFlux[n]=double.Parse(this.data[n,5]);
                quality[n]=double.Parse(this.data[n,7]);
                Ugs[n]=double.Parse(this.data[n,8]);                
                Uls[n]=double.Parse(this.data[n,9]);
                flowPattern[n]=this.data[n,10];
                n=n+1;
                nn=nn+1;
            }     
            // Diameter and pressure become the group means; diameters 0.008, 0.008 and 0.010, for
            // example, give 0.00867. A group with no rows leaves nn at 0, so both become NaN.
            endOfLastGroupDataNo=n;
            diameter=diameter/nn;
            averageP=averageP/nn;

            // The second R134aProperty is built at the first one's SaturatedTemperature and the
            // group's mean pressure, and its values serve every row of the group.
            R134a = new R134aProperty(273.15,averageP);
            satR134a=new R134aProperty(R134a.SaturatedTemperature,averageP);
            airWater15C=new AirWater1bar15CProperty();
            refR134a=new R134a6barProperty();

            satLiquidDensity=satR134a.LiquidDensity;
            satVapourDensity=satR134a.VapourDensity;
            satLiquidViscosity=satR134a.SaturatedLiquidViscosity;
            satVapourViscosity=satR134a.SaturatedVapourViscosity;

            surfaceTension= satR134a.SurfaceTension;//表面张力

            // Baker λ and ψ relative to each reference set; if the test fluid's properties equal
            // the reference ones, both come out as 1.
            LamdaAirWater=Math.Sqrt(satVapourDensity*satLiquidDensity/(airWater15C.VapourDensity*airWater15C.LiquidDensity));//Lamda用于Baker图
            AitaAirWater=(airWater15C.SurfaceTension/surfaceTension)*Math.Pow((satLiquidViscosity/airWater15C.LiquidViscosity)*Math.Pow((airWater15C.LiquidDensity/satLiquidDensity),2),1.0/3);
            LamdaR134a=Math.Sqrt(satVapourDensity*satLiquidDensity/(refR134a.VapourDensity*refR134a.LiquidDensity));
            AitaR134a=(refR134a.SurfaceTension/surfaceTension)*Math.Pow((satLiquidViscosity/refR134a.LiquidViscosity)*Math.Pow((refR134a.LiquidDensity/satLiquidDensity),2),1.0/3);

            // Factor 1 is the square root of ρ/(9.8065·D·Δρ); factor 2 is ρ over
            // sqrt(9.8065·σ·Δρ), under a square root; factor 3 is factor 2 times
            // sqrt(σ/(9.8065·Δρ))/D; factor 4 is (ρ/(9.8065·σ))^0.25. Each depends only on group
            // values, so it is computed once, before the row loop.
            ModifiedCoefficient1X=Math.Sqrt(satVapourDensity/(9.8065*diameter*(satLiquidDensity-satVapourDensity)));
            ModifiedCoefficient1Y=Math.Sqrt(satLiquidDensity/(9.8065*diameter*(satLiquidDensity-satVapourDensity)));
            ModifiedCoefficient2X=Math.Sqrt(satVapourDensity/Math.Sqrt(9.8065*surfaceTension*(satLiquidDensity-satVapourDensity)));
            ModifiedCoefficient2Y=Math.Sqrt(satLiquidDensity/Math.Sqrt(9.8065*surfaceTension*(satLiquidDensity-satVapourDensity)));
            ModifiedCoefficient3X=ModifiedCoefficient2X*Math.Sqrt(surfaceTension/(9.8065*(satLiquidDensity-satVapourDensity)))/diameter;
            ModifiedCoefficient3Y=ModifiedCoefficient2Y*Math.Sqrt(surfaceTension/(9.8065*(satLiquidDensity-satVapourDensity)))/diameter;
            ModifiedCoefficient4X=Math.Pow(satVapourDensity/(9.8065*surfaceTension),0.25);
            ModifiedCoefficient4Y=Math.Pow(satLiquidDensity/(9.8065*surfaceTension),0.25);
           
            for(int i=startNo;i<endOfLastGroupDataNo;i++)
            {
                // Superficial Reynolds numbers from the saturated density and viscosity and the
                // group's mean diameter.
                Re_ls[i]=Uls[i]*satLiquidDensity*diameter/satLiquidViscosity;
                Re_gs[i]=Ugs[i]*satVapourDensity*diameter/satVapourViscosity;

                Rels=Re_ls[i];
                Regs=Re_gs[i];
                
                //计算液相与气相流动摩擦系数
                Al=1/(Math.Pow((7/Rels),0.9)+0.27*Roughness/diameter);
                Al=Math.Pow((2.457*Math.Log(Al)),16);
                Bl=Math.Pow((37530/Rels),16);

                Ag=1/(Math.Pow((7/Regs),0.9)+0.27*Roughness/diameter);
                Ag=Math.Pow((2.457*Math.Log(Ag)),16);
                Bg=Math.Pow((37530/Regs),16);

                // Churchill's form f = 8[(8/Re)^12 + (A+B)^-1.5]^(1/12), one expression across the
                // laminar, transition and turbulent ranges.
                fl=Math.Pow((8/Rels),12)+1/(Math.Pow(Al+Bl,1.5));
                fl=8*Math.Pow(fl,1.0/12);

                fg=Math.Pow((8/Regs),12)+1/(Math.Pow(Ag+Bg,1.5));
                fg=8*Math.Pow(fg,1.0/12);
                
                DPls=0.5*fl*satLiquidDensity*Uls[i]*Uls[i]/diameter;//假设液单独流动的压降
                DPgs=0.5*fg*satVapourDensity*Ugs[i]*Ugs[i]/diameter;
     
                // Ratio of the single-phase pressure gradients computed with the Churchill
                // factors.
                LockhartMartinelliParameter[i]=Math.Sqrt(DPls/DPgs);                 

                //计算液相流动摩擦系数fl0
                if(Rels<=1000)
                    fl0=64/Rels;
                else if(Rels>=2000 & Rels<=100000)
                    fl0=0.314/Math.Pow(Rels,0.25);
                else if(Rels>1000 & Rels<2000)
                    fl0=0.064+(Rels-1000)*(0.314/Math.Pow(2000,0.25)-0.064)/1000;
                else
                    fl0=0.186/Math.Pow(Rels,0.2);

                //计算气相流动摩擦系数fg0
                if(Regs<=1000)
                    fg0=64/Regs;
                else if(Regs>=2000 & Regs<=100000)
                    fg0=0.314/Math.Pow(Regs,0.25);
                else if(Regs>1000 & Regs<2000)
                    fg0=0.064+(Regs-1000)*(0.314/Math.Pow(2000,0.25)-0.064)/1000;
                else
                    fg0=0.186/Math.Pow(Regs,0.2);

                //求Martinelli参数
                DPls0=0.5*fl0*satLiquidDensity*Uls[i]*Uls[i]/diameter;//假设液单独流动的压降
                DPgs0=0.5*fg0*satVapourDensity*Ugs[i]*Ugs[i]/diameter;

                // The fl0/fg0 factors above are 64/Re up to 1000, a straight line from 0.064 to
                // 0.314/2000^0.25 (about 0.047) between 1000 and 2000, 0.314/Re^0.25 up to 100000
                // and 0.186/Re^0.2 above that; Re 1500, for example, gives 0.064 +
                // 500*(0.047-0.064)/1000 ≈ 0.0555.
                MartinelliParameter[i]=Math.Sqrt(DPls0/DPgs0);

                // Govier coordinates scale Ugs and Uls by property ratios against each reference
                // set; equal properties leave the velocities unchanged.
                GovierAirWaterCoordinateX[i]=Ugs[i]*Math.Pow((satVapourDensity/airWater15C.VapourDensity),1.0/3)
                                                         *Math.Pow((satLiquidDensity*airWater15C.SurfaceTension/(airWater15C.LiquidDensity*surfaceTension)),0.25);
                GovierAirWaterCoordinateY[i]=Uls[i]*Math.Pow((satLiquidDensity*airWater15C.SurfaceTension/(airWater15C.LiquidDensity*surfaceTension)),0.25);

                GovierR134aCoordinateX[i]=Ugs[i]*Math.Pow((satVapourDensity/refR134a.VapourDensity),1.0/3)
                                                       *Math.Pow((satLiquidDensity*refR134a.SurfaceTension/(refR134a.LiquidDensity*surfaceTension)),0.25);
                GovierR134aCoordinateY[i]=Uls[i]*Math.Pow((satLiquidDensity*refR134a.SurfaceTension/(refR134a.LiquidDensity*surfaceTension)),0.25);

                //Fr数
                Fr[i]=Math.Pow((Ugs[i]+Uls[i]),2)/(9.8065*diameter);

                //气体空塔流速与液体空塔速度之比ε
                superficialVelocityRatio[i]=Ugs[i]/Uls[i];

                //气相（质量）流量 kg/s
                gasMassFlowRate[i]=quality[i]*massFlowRate[i]/3600;

                //液相（质量）流量 kg/s
                liquidMassFlowRate[i]=(1-quality[i])*massFlowRate[i]/3600;

                //Baker图
                BakerAirWaterCoordinateX[i]=Ugs[i]*satVapourDensity/LamdaAirWater;
                // Baker coordinates are the superficial gas mass flux divided by λ and the liquid
                // mass flux times ψ, using the ratios computed before the loop.
                BakerAirWaterCoordinateY[i]= Uls[i]*satLiquidDensity*AitaAirWater;
                BakerR134aCoordinateX[i]=Ugs[i]*satVapourDensity/LamdaR134a;
                BakerR134aCoordinateY[i]= Uls[i]*satLiquidDensity*AitaR134a;

                //Schicht图
                SchichtAirWaterCoordinateX[i]=(Uls[i]*satLiquidDensity/(Ugs[i]*satVapourDensity))*LamdaAirWater*AitaAirWater;
                // Schicht puts the Baker gas coordinate on Y, and on X the liquid-to-gas mass flux
                // ratio times λψ.
                SchichtAirWaterCoordinateY[i]=Ugs[i]*satVapourDensity/LamdaAirWater;
                SchichtR134aCoordinateX[i]=(Uls[i]*satLiquidDensity/(Ugs[i]*satVapourDensity))*LamdaR134a*AitaR134a;
                SchichtR134aCoordinateY[i]=Ugs[i]*satVapourDensity/LamdaR134a;
 
                //Weber数
                We_ls[i]=satLiquidDensity*Uls[i]*Uls[i]*diameter/surfaceTension;
                We_gs[i]=satVapourDensity*Ugs[i]*Ugs[i]*diameter/surfaceTension;

                // Each modified velocity is the superficial velocity times the group factor of the
                // same number.
                ModifiedUgs1[i]=Ugs[i]*ModifiedCoefficient1X;
                ModifiedUls1[i]=Uls[i]*ModifiedCoefficient1Y;
                ModifiedUgs2[i]=Ugs[i]*ModifiedCoefficient2X;
                ModifiedUls2[i]=Uls[i]*ModifiedCoefficient2Y;
                ModifiedUgs3[i]=Ugs[i]*ModifiedCoefficient3X;
                ModifiedUls3[i]=Uls[i]*ModifiedCoefficient3Y;
                ModifiedUgs4[i]=Ugs[i]*ModifiedCoefficient4X;
                ModifiedUls4[i]=Uls[i]*ModifiedCoefficient4Y;
                // Uses DPgs, this row's Churchill-based gas pressure gradient.
                BarneaParameter[i]=9.8065*(satLiquidDensity-satVapourDensity)/DPgs;

                homogeneousVelocity[i]=Ugs[i]+Uls[i];
                // Homogeneous volumetric ratio x·ρl/(x·ρl+(1-x)·ρg); for example x=0.5 with
                // ρl=1200 and ρg=30 gives 600/615 ≈ 0.976.
                volumeFlowRatio[i]=quality[i]*satLiquidDensity/(quality[i]*satLiquidDensity+(1-quality[i])*satVapourDensity);
                gasMassFlux[i]=Ugs[i]*satVapourDensity;
                liquidMassFlux[i]=Uls[i]*satLiquidDensity;
                // Hewitt coordinates are the superficial momentum fluxes ρU² of each phase.
                HewittCoordinateX[i]=Ugs[i]*Ugs[i]*satVapourDensity;
                HewittCoordinateY[i]=Uls[i]*Uls[i]*satLiquidDensity;
            }        
            
            // Stores this group's means and row range under the map flag the caller set; if
            // several flags are set, each matching group receives the same values.
            if(multiMapFlag & firstMapFlag)
            {
                firstGroupDiameter=diameter;
                firstGroupPressure=averageP;
                firstGroupStartNo=startNo;
                firstGroupEndNo=endOfLastGroupDataNo;
            }
            if(multiMapFlag & secondMapFlag)
            {
                secondGroupDiameter=diameter;
                secondGroupPressure=averageP;
                secondGroupStartNo=startNo;
                secondGroupEndNo=endOfLastGroupDataNo;
            }
            if(multiMapFlag & thirdMapFlag)
            {
                thirdGroupDiameter=diameter;
                thirdGroupPressure=averageP;
                thirdGroupStartNo=startNo;
                thirdGroupEndNo=endOfLastGroupDataNo;
            }
            if(multiMapFlag & fourthMapFlag)
            {
                fourthGroupDiameter=diameter;
                fourthGroupPressure=averageP;
                fourthGroupStartNo=startNo;
                fourthGroupEndNo=endOfLastGroupDataNo;
            }

            // fluidT and fluid always come from row 0, the first loaded row, whichever group was
            // just parsed; any column-10 text other than the two names checked is treated as
            // R134a.
            fluidT=double.Parse(this.data[0,1]);
            fluid=data[0,10];            
            if(fluid != "Air-Water" & fluid !="Steam-Water")
                fluid="R134a";
     
        }

        /// <summary>
        /// 读取文件名为fileName的数据
        /// </summary>
        /// <param name="fileName">文件名</param>
        protected void sourceData(string fileName)
        {
            // When the read fails nothing is parsed, and the earlier derived values and boundary
            // stay as they were.
            if(!GetDataFromTxtFile(fileName))
                return;
            GetFluidParametersAndDataNumber();
            // The boundary is rebuilt from the latest group's mean pressure and diameter.
            flowPatternBoundary=new PatternBoundary(averageP,diameter);
        }

	}
}
