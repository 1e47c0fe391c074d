-- Columns of the tax tables that the given SQL uses and no mapped member holds.
alter table mpaytaxtypedetail add column if not exists defaultvalue numeric;
alter table mpaytaxtypecalculation add column if not exists maxlimit numeric;
alter table mpaytaxtypecalculation add column if not exists viewtype smallint;
alter table mpaytaxtypecalculation add column if not exists datasource smallint;
alter table mpaytaxtypecalculation add column if not exists iszerosuppress smallint;
alter table tpaytaxemployee add column if not exists version smallint;
alter table tpaytaxemployeeperiodic add column if not exists version smallint;
