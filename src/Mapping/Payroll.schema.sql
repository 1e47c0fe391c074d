-- Columns of the payroll tables that the given SQL uses and no mapped member holds.
-- Run after the schema is made from the mapping (Evrenia.FrameworkDAL.Config.Nhibernate.NhibernateConfig).
alter table memployee add column if not exists status smallint;
